/*
 * Data contract for a product's details: four numeric hazard scores and three text fields of low,
 * moderate and high concerns, each marked DataMember so all seven are serialized.
 */
using System.Runtime.Serialization;
using GalroLin.Lib;

namespace ToxicProducts.ViewModel
{
    [DataContract]
    public class ProductDetails
    {
        [DataMember]
        public double OverallHazard { get; set; }
        [DataMember]
        public double CancerHazard { get; set; }
        [DataMember]
        public double DevelopmentalHazard { get; set; }
        [DataMember]
        public double AllergiesHazard { get; set; }
        [DataMember]
        public string LowConcerns { get; set; }
        [DataMember]
        public string ModerateConcerns { get; set; }
        [DataMember]
        public string HighConcerns { get; set; }
    }
}
