/*
 * Names a product type that categories and products refer to. The constructor starts both
 * collections empty so items can be added straight away, and Active may be null as well as true or
 * false.
 */
namespace MireTec.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class ProductType
    {
        public ProductType()
        {
            this.Categories = new HashSet<Category>();
            this.Products = new HashSet<Product>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> DateCreate { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
    
        public virtual ICollection<Category> Categories { get; set; }
        public virtual ICollection<Product> Products { get; set; }
    }
}
