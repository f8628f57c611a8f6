/*
 * Stores one image entry for a product with a sort order, active and avatar flags and two dates;
 * the nullable IdProduct lets an image exist without a product.
 */
namespace MireTec.DAL
{
    using System;
    
    public class ProductImage
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public Nullable<int> Sort { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<bool> Avatar { get; set; }
        public Nullable<int> IdProduct { get; set; }
        public Nullable<System.DateTime> DateCreate { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
    
        public virtual Product Product { get; set; }
    }
}
