/*
 * Represents a listing row with optional owner, category and type keys, yes/no promotion flags
 * each paired with two dates, counters, ranking figures and audit stamps. It also links to its
 * cart entries, images, category, customer, type and domain orders. Almost every scalar is
 * nullable, so null means the value was never set, not zero or false.
 */
namespace MireTec.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Product
    {
        /// <summary>
        /// Each collection starts as an empty hash set, so related items can be added at once
        /// without a null check.
        /// </summary>
        public Product()
        {
            this.CartProducts = new HashSet<CartProduct>();
            this.ProductImages = new HashSet<ProductImage>();
            this.OrderDomainLists = new HashSet<OrderDomainList>();
        }
    
        public int Id { get; set; }
        public Nullable<int> IdCustomer { get; set; }
        public Nullable<int> IdCategory { get; set; }
        public Nullable<int> Type { get; set; }
        public Nullable<bool> TopType { get; set; }
        public Nullable<System.DateTime> TopTypeExDay { get; set; }
        public Nullable<System.DateTime> TopTypeReDay { get; set; }
        public string Name { get; set; }
        public string DomainName { get; set; }
        public string SerialNumber { get; set; }
        public string Title { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsHot { get; set; }
        public Nullable<System.DateTime> HotExDay { get; set; }
        public Nullable<System.DateTime> HotReDay { get; set; }
        public Nullable<bool> IsSale { get; set; }
        public Nullable<bool> IsNew { get; set; }
        public Nullable<bool> IsVip { get; set; }
        public Nullable<System.DateTime> VipExDay { get; set; }
        public Nullable<System.DateTime> VipReDay { get; set; }
        public Nullable<int> Viewer { get; set; }
        public Nullable<int> Sort { get; set; }
        /// <summary>
        /// Nullable double: null means no price was given, which is distinct from a price of zero.
        /// </summary>
        public Nullable<double> Price { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public Nullable<int> Age { get; set; }
        public Nullable<bool> IsView { get; set; }
        /// <summary>
        /// This is the one non-nullable flag, so a new product starts with false and the value is
        /// never missing.
        /// </summary>
        public bool IsDeleted { get; set; }
        public Nullable<int> QuantitySaled { get; set; }
        public Nullable<int> GooglePageRank { get; set; }
        public Nullable<int> AlexaPageRank { get; set; }
        public Nullable<int> BackLink { get; set; }
        public Nullable<int> BounceRate { get; set; }
        public Nullable<System.DateTime> DateCreate { get; set; }
        public Nullable<int> CreateBy { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public Nullable<int> UpdateBy { get; set; }
        public Nullable<int> SourceTypeId { get; set; }
    
        /// <summary>
        /// These are virtual so Entity Framework can override them with proxies that load related
        /// rows on first access. A caller may still replace a collection with its own.
        /// </summary>
        public virtual ICollection<CartProduct> CartProducts { get; set; }
        public virtual Category Category { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual ICollection<ProductImage> ProductImages { get; set; }
        public virtual ProductType ProductType { get; set; }
        public virtual ICollection<OrderDomainList> OrderDomainLists { get; set; }
    }
}
