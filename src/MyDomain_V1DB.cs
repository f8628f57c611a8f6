/*
 * Defines the entity classes the repository contracts pass around, each keyed by an integer Id,
 * with optional columns typed as Nullable. Most links between records are plain nullable integer
 * ids without navigation properties. Only User carries navigation properties: to its Role, and to
 * its Ads and SliderPartners, whose nullable UserId points back at it. Nothing in these classes
 * checks that a referenced id exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace MireTec.DAL
{
    #region partial public model
    public class User
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new User can take Ads and SliderPartners
        /// before it is stored without a null check; each object reference is held at most once.
        /// </summary>
        public User()
        {
            this.Ads = new HashSet<Ad>();
            this.SliderPartners = new HashSet<SliderPartner>();
        }

        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string PhoneNo { get; set; }
        public string Company { get; set; }
        public string LanguageAbbreviation { get; set; }

        /// <summary>
        /// Nullable, so a user may have no role; when set, it is the key of the Role that the Role
        /// navigation property refers to.
        /// </summary>
        public Nullable<int> RoleId { get; set; }

        public Nullable<int> UserState { get; set; }
        public Nullable<System.DateTime> OnlineAt { get; set; }
        public Nullable<System.DateTime> LastOnlineAt { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> DateCreate { get; set; }
        public Nullable<int> CreateBy { get; set; }

        public Nullable<System.DateTime> DateUpdate { get; set; }

        public Nullable<int> UpdateBy { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can override it in a proxy for lazy loading; the
        /// constructor sets it to an empty set.
        /// </summary>
        public virtual ICollection<Ad> Ads { get; set; }

        public virtual Role Role { get; set; }
        public virtual ICollection<SliderPartner> SliderPartners { get; set; }
    }
    
    /// <summary>
    /// Stands alone: no other class here refers to it, and it refers to none.
    /// </summary>
    public class Video
    {
        public int Id { get; set; }
        public string Clip { get; set; }
        public string Title { get; set; }

        public string Image { get; set; }

        public Nullable<bool> Active { get; set; }
    }

    public class Visitor
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Time { get; set; }
    }

    public class Ad
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public Nullable<bool> Active { get; set; }
        /// <summary>
        /// Named as the User type plus its key Id, which is the form Entity Framework's convention
        /// uses to pair it with User.Ads as the foreign key; null leaves the ad without an owner.
        /// </summary>
        public Nullable<int> UserId { get; set; }
    }

    public class CartProduct
    {
        public int Id { get; set; }
        public Nullable<int> ProductId { get; set; }
    }

    public class Category
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> ProductTypeId { get; set; }
    }

    public class Config
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class Customer
    {
        public int Id { get; set; }
        /// <summary>
        /// A string identifier kept apart from the integer key Id; nothing here ties the two
        /// together.
        /// </summary>
        public string IdCustomer { get; set; }
        public string Name { get; set; }
    }

    public class DomainWarehouse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ExtensionDomain
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> DateCreate { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
    }

    public class ImageConfig
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Menu
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Module
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class News
    {
        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// A plain nullable int with no navigation property, so the category it names is neither
        /// loaded nor checked through this class.
        /// </summary>
        public Nullable<int> IdNewsCategory { get; set; }
    }

    public class NewsCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class OrderDomainList
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> ProductId { get; set; }
    }

    public class Role
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Join row pairing a role with a menu by their ids; both sides are nullable and carry no
    /// navigation properties.
    /// </summary>
    public class RoleMenu
    {
        public int Id { get; set; }
        public Nullable<int> RoleId { get; set; }
        public Nullable<int> MenuId { get; set; }
    }

    public class SliderPartner
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> UserId { get; set; }
    }
    #endregion
}
