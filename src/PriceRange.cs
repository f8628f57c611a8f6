/*
 * Holds a named price band whose lower and upper bounds may each be left null.
 */
namespace MireTec.DAL
{
    using System;
    
    public class PriceRange
    {
        public int Id { get; set; }
        public Nullable<double> FromPrice { get; set; }
        public Nullable<double> ToPrice { get; set; }
        public string Name { get; set; }
    }
}
