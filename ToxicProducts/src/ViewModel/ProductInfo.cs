/*
 * Serializable product record that links a search result to its detail page. Only ProductDetails
 * raises PropertyChanged, so views update when a controller fills it in after download. The other
 * members are plain and do not notify.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using GalroLin.Lib;

namespace ToxicProducts.ViewModel
{
    [DataContract]
    public class ProductInfo : INotifyPropertyChanged
    {
        private ProductDetails m_details;

        [DataMember]
        public string Id {get;set;}
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Uri ProductImageUri { get; set; }

        [DataMember]
        public int Toxicity { get; set;}
        [DataMember]
        public DataQuality DataQuality {get;set;}


        /// <summary>
        /// Assigning a different instance raises the notification; reassigning the same reference
        /// does not.
        /// </summary>
        [DataMember]
        public ProductDetails ProductDetails
        {
            get 
            {
                return m_details;
            }
            set 
            {
                if (this.m_details != value)
                {
                    this.m_details = value;
                    NotifyPropertyChanged("ProductDetails");
                }
            }
        }

        /// <summary>
        /// Computed from the configured page template and Id each time it is read. It has no
        /// DataMember attribute, so it is not stored and always follows the current config.
        /// </summary>
        public string ProductUri
        {
            get
            {
                return Helpers.FormatUrlStringWithFormatter(ConfigBase<Config>.Current.ProductPageUri, Id);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
