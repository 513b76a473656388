/*
 * Serializable page of search results, with a link to the next page. NextPage raises
 * PropertyChanged when it changes, so views can react when more results become available.
 * ProductCollection is plain and does not notify when it is replaced.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace ToxicProducts.ViewModel
{
    [DataContract]
    public class SearchResult : INotifyPropertyChanged
    {
        private String m_nextPage;

        public SearchResult()
        {
            // When a data contract serializer restores this object, the constructor is not run,
            // and the collection comes from the stored data instead.
            this.ProductCollection = new ProductCollection();
        }

        [DataMember]
        public ProductCollection ProductCollection { get; set; }

        [DataMember]
        public string NextPage 
        {
            get
            {
                return this.m_nextPage;
            }
            set
            {
                if (m_nextPage != value)
                {
                    m_nextPage = value;
                    NotifyPropertyChanged("NextPage");
                }
            }
        }
        
        public event PropertyChangedEventHandler  PropertyChanged;

        private void NotifyPropertyChanged (string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
