/*
 * Holds the app's settings as properties over the ConfigInfra store, each under a key equal to its
 * own name. Stored properties read through GetWithDefault with a fallback and write only when the
 * value differs; the locally owned ones then raise PropertyChanged. Properties tagged
 * ServerConfigProperty take their fallback from ValueFromServerAttribute; they cover search and
 * product page address templates, XPath expressions run against fetched HTML, a lookup token and a
 * user agent. IsTrial, PopupRateQUestion and ShowProductPage are not stored but computed on every
 * read from the stored values. The base class gets the install id, product id and version through
 * the three overrides.
 */
using System;
using GalroLin.Lib;
using GalroLin.Lib.HapHelper;
using System.Reflection;
using GalroLin.Lib.Events;
using GalroLin.Shared.Events;
using GalroLin.Shared.Common;

namespace ToxicProducts
{
	public class Config : ConfigBase<Config>
	{
		public string InstallId
		{
            // Null until something assigns an id, and GetInstallId passes that null on to the base
            // class.
            get { return ConfigInfra.GetWithDefault<string>("InstallId", null) ; }
			set
			{
				// Comparing with the getter first means assigning the current value does nothing:
				// there is no store write and no PropertyChanged event. Every stored property
				// below repeats this pattern.
				if (InstallId != value)
				{
                    ConfigInfra.Set("InstallId", value);
					NotifyPropertyChanged("InstallId");
				}
			}
		}

        public bool Rated
        {
            // Defaults to false; AskAboutAppRating only opens the rating page while this is still
            // false.
            get { return ConfigInfra.GetWithDefault<bool>("Rated", false) ; }
            set
            {
                if (Rated != value)
                {
                    ConfigInfra.Set("Rated", value);
                    NotifyPropertyChanged("Rated");
                }
            }
        }

        [ServerConfigProperty("AllowRateQuestionOverride", "1")]
        public string PopUpRateQuestionOverride
        {
            // The fallback is a call argument, so ValueFromServerAttribute runs on every read,
            // even when a value is already stored.
            get { return ConfigInfra.GetWithDefault<string>("PopUpRateQuestionOverride", ValueFromServerAttribute("PopUpRateQuestionOverride")); }
            set
            {
                // This setter, like every server-tagged setter below, raises no PropertyChanged.
                // Writing a value equal to the current one, including the server default, stores
                // nothing, so the key stays unset and reads keep following the fallback.
                if (PopUpRateQuestionOverride != value)
                {
                    ConfigInfra.Set("PopUpRateQuestionOverride", value);
                }
            }
        }

        public ServerOverrideFlags ServerOverrideFlags
        {
            // No flags (0) until some are stored. IsTrial reads FullVersion from here, but this
            // setter raises only its own name, so IsTrial bindings refresh only through
            // NotifyIsTrial.
            get { return ConfigInfra.GetWithDefault<ServerOverrideFlags>("ServerOverrideFlags", 0); }
            set
            {
                if (ServerOverrideFlags != value)
                {
                    ConfigInfra.Set("ServerOverrideFlags", value);
                    NotifyPropertyChanged("ServerOverrideFlags");
                }
            }
        }

        public bool PopupRateQUestion
        {
            // Only the exact string "1" turns the prompt on; null, empty or any other text turns
            // it off.
            get { return PopUpRateQuestionOverride == "1"; }
        }

		protected override string GetInstallId()
		{
			return InstallId;
		}

		protected override ProductId GetProductId()
		{
			return ProductId.ToxicProducts;
		}

		protected override string GetVersion()
		{
            // The version is that of the executing assembly, the one holding this class, turned
            // into text.
            var assemblyName = Helpers.GetAssemblyName(Assembly.GetExecutingAssembly());

            return assemblyName.Version.ToString();
		}

        public bool IsTrial
        {
            get
            {
                // A FullVersion flag overrides the license check: with it on, this is false even
                // when Helpers.IsTrial is true. There is no setter, so a change in either input
                // reaches bindings only through NotifyIsTrial.
                return !ServerOverrideFlags.IsFlagOn(ServerOverrideFlags.FullVersion) && Helpers.IsTrial;
            }
        }

        public DateTime LastRun
        {
            // DateTime.MinValue comes back when no run time has been stored.
            get { return ConfigInfra.GetWithDefault("LastRun", DateTime.MinValue); }
            set
            {
                if (LastRun != value)
                {
                    ConfigInfra.Set("LastRun", value);
                    NotifyPropertyChanged("LastRun");
                }
            }
        }

        public void NotifyIsTrial()
        {
            // Refreshes only IsTrial. ShowProductPage also depends on IsTrial but is not raised
            // here.
            NotifyPropertyChanged("IsTrial");
        }

        public int ProductPageViews
        {
            get { return ConfigInfra.GetWithDefault("ProductPageViews", 0); }
            set
            {
                if (ProductPageViews != value)
                {
                    ConfigInfra.Set("ProductPageViews", value);
                    NotifyPropertyChanged("ProductPageViews");
                    // ShowProductPage is derived from this count, so it is raised as well.
                    NotifyPropertyChanged("ShowProductPage");
                }
            }
        }

        public bool ShowProductPage
        {
            get
            {
                // Same as !IsTrial || ProductPageViews < 5: a full version always shows the page,
                // and a trial shows it for the first five views. A trial with 4 views gives true;
                // with 5 it gives false.
                return (IsTrial && ProductPageViews < 5) || !IsTrial;
            }
        }

        [ServerConfigProperty("NewsMessageUri","")]
        public string NewsMessageUri
        {
            get { return ConfigInfra.GetWithDefault<string>("NewsMessageUri", ValueFromServerAttribute("NewsMessageUri")); }
            set
            {
                if (NewsMessageUri != value)
                {
                    ConfigInfra.Set("NewsMessageUri", value);
                }
            }
        }

        public int LastVoteId
        {
            get { return ConfigInfra.GetWithDefault("LastVoteId", 0); }
            set
            {
                if (LastVoteId != value)
                {
                    ConfigInfra.Set("LastVoteId", value);
                    NotifyPropertyChanged("LastVoteId");
                }
            }
        }

        /// <summary>
        /// Kept only in memory and never written to ConfigInfra, so it starts at 0 in each new
        /// Config instance.
        /// </summary>
        private int m_pollCount;
        public int PollCount
        {
            get
            {
                return m_pollCount;
            }
            set
            {
                if (m_pollCount != value)
                {
                    m_pollCount = value;
                    NotifyPropertyChanged("PollCount");
                }
            }
        }

      
        public bool SimulatedPurchase
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// The search text goes in at {0:ue}; the specifier after the colon is handled by whatever
        /// formats this template.
        /// </summary>
        [ServerConfigProperty("SearchUri", "http://www.ewg.org/skindeep/search.php?query={0:ue}")]
        public string SearchUri
        {
            get { return ConfigInfra.GetWithDefault<string>("SearchUri", ValueFromServerAttribute("SearchUri")); }
            set
            {
                if (SearchUri != value)
                {
                    ConfigInfra.Set("SearchUri", value);
                }
            }
        }

        /// <summary>
        /// Picks the href of the anchor whose text is exactly ' Next&gt;', leading space included.
        /// Any other link text makes this select nothing.
        /// </summary>
        [ServerConfigProperty("SearchResultNextLinkXPath", "//a[.=' Next>']/@href")]
        public string SearchResultNextLinkXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("SearchResultNextLinkXPath", ValueFromServerAttribute("SearchResultNextLinkXPath")); }
            set
            {
                if (SearchResultNextLinkXPath != value)
                {
                    ConfigInfra.Set("SearchResultNextLinkXPath", value);
                }
            }
        }

        /// <summary>
        /// Relative to one result row: takes the src of the preview image in the third cell,
        /// applies the regex to it and returns its 'name' group, the text between 'score_image' and
        /// the first '__'.
        /// </summary>
        [ServerConfigProperty("ProductToxicityLevelFromListXPath", "se-regex(./td[3]//a[@class='preview']//img/@src, 'score_image(?<name>.*?)__', 'name')")]
        public string ProductToxicityLevelFromListXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductToxicityLevelFromListXPath", ValueFromServerAttribute("ProductToxicityLevelFromListXPath")); }
            set
            {
                if (ProductToxicityLevelFromListXPath != value)
                {
                    ConfigInfra.Set("ProductToxicityLevelFromListXPath", value);
                }
            }
        }

        /// <summary>
        /// Starts with ./ like the other ProductInfo expressions, so it runs against a single table
        /// row; here it takes the image src in the first cell.
        /// </summary>
        [ServerConfigProperty("ProductInfoImageXPath", "./td[1]/a/img/@src")]
        public string ProductInfoImageXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductInfoImageXPath", ValueFromServerAttribute("ProductInfoImageXPath")); }
            set
            {
                if (ProductInfoImageXPath != value)
                {
                    ConfigInfra.Set("ProductInfoImageXPath", value);
                }
            }
        }

        /// <summary>
        /// Turns the data availability label into a number: None 1, Limited 2, Fair 3, Good 4,
        /// Robust 5, and any other text 0.
        /// </summary>
        [ServerConfigProperty("ProductInfoDataScoreXPath", "se-contextchange(.//div[@id='data_avail_box']//span, if(.='None', 1, if(.='Limited', 2, if(.='Fair', 3, if(.='Good', 4, if(.='Robust', 5, 0))))))")]
        public string ProductInfoDataScoreXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductInfoDataScoreXPath", ValueFromServerAttribute("ProductInfoDataScoreXPath")); }
            set
            {
                if (ProductInfoDataScoreXPath != value)
                {
                    ConfigInfra.Set("ProductInfoDataScoreXPath", value);
                }
            }
        }

        /// <summary>
        /// The name is the text of the link in the second cell; ProductInfoIdXPath reads the href
        /// of that same link.
        /// </summary>
        [ServerConfigProperty("ProductInfoNameXPath", "./td[2]/a")]
        public string ProductInfoNameXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductInfoNameXPath", ValueFromServerAttribute("ProductInfoNameXPath")); }
            set
            {
                if (ProductInfoNameXPath != value)
                {
                    ConfigInfra.Set("ProductInfoNameXPath", value);
                }
            }
        }

        [ServerConfigProperty("ProductInfoId", "./td[2]/a/@href")]
        public string ProductInfoIdXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductInfoIdXPath", ValueFromServerAttribute("ProductInfoIdXPath")); }
            set
            {
                if (ProductInfoIdXPath != value)
                {
                    ConfigInfra.Set("ProductInfoIdXPath", value);
                }
            }
        }

        /// <summary>
        /// Selects the result table rows that the relative row expressions above run against; rows
        /// whose colSpan is 2 are left out.
        /// </summary>
        [ServerConfigProperty("SearchResultsXPath", "//div[@id='database_content_contr']//table[@id='table-browse']/tr[@colSpan!=2]")]
        public string SearchResultsXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("SearchResultsXPath", ValueFromServerAttribute("SearchResultsXPath")); }
            set
            {
                if (SearchResultsXPath != value)
                {
                    ConfigInfra.Set("SearchResultsXPath", value);
                }
            }
        }

        /// <summary>
        /// Finds the health table row labelled 'Overall Hazard', takes its image src and divides
        /// the number captured after 'x=' (up to the end) by the one after 'm=' (up to '&amp;'). A
        /// src ending in m=10&amp;…x=3 gives 3 div 10 = 0.3. The three expressions below follow the
        /// same pattern with other row labels.
        /// </summary>
        [ServerConfigProperty("OverallHazardXPath", "se-contextchange(//table[@class='health_table2']//tr[td//strong='Overall Hazard']//img/@src, number(se-regex(.,'x=(?<val>.*?)$','val')) div number(se-regex(.,'m=(?<val>.*?)&','val')))")]
        public string OverallHazardXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("OverallHazardXPath", ValueFromServerAttribute("OverallHazardXPath")); }
            set
            {
                if (OverallHazardXPath != value)
                {
                    ConfigInfra.Set("OverallHazardXPath", value);
                }
            }
        }
        
        [ServerConfigProperty("CancerHazardXPath", "se-contextchange(//table[@class='health_table2']//tr[td//strong='Cancer']//img/@src, number(se-regex(.,'x=(?<val>.*?)$','val')) div number(se-regex(.,'m=(?<val>.*?)&','val')))")]
        public string CancerHazardXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("CancerHazardXPath", ValueFromServerAttribute("CancerHazardXPath")); }
            set
            {
                if (CancerHazardXPath != value)
                {
                    ConfigInfra.Set("CancerHazardXPath", value);
                }
            }
        }

        [ServerConfigProperty("DevelopmentalHazardXPath", "se-contextchange(//table[@class='health_table2']//tr[td//strong='Developmental & reproductive toxicity']//img/@src, number(se-regex(.,'x=(?<val>.*?)$','val')) div number(se-regex(.,'m=(?<val>.*?)&','val')))")]
        public string DevelopmentalHazardXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("DevelopmentalHazardXPath", ValueFromServerAttribute("DevelopmentalHazardXPath")); }
            set
            {
                if (DevelopmentalHazardXPath != value)
                {
                    ConfigInfra.Set("DevelopmentalHazardXPath", value);
                }
            }
        }

        [ServerConfigProperty("AllergiesHazardXPath", "se-contextchange(//table[@class='health_table2']//tr[td//strong='Allergies & immunotoxicity']//img/@src, number(se-regex(.,'x=(?<val>.*?)$','val')) div number(se-regex(.,'m=(?<val>.*?)&','val')))")]
        public string AllergiesHazardXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("AllergiesHazardXPath", ValueFromServerAttribute("AllergiesHazardXPath")); }
            set
            {
                if (AllergiesHazardXPath != value)
                {
                    ConfigInfra.Set("AllergiesHazardXPath", value);
                }
            }
        }

        /// <summary>
        /// XPath substring is 1-based, so starting at 21 drops the first 20 characters: the
        /// 18-character label 'Other LOW concerns' plus two more. The moderate (26) and high (22)
        /// expressions skip their labels the same way, as 23+2 and 19+2.
        /// </summary>
        [ServerConfigProperty("LowConcernsXPath","substring(//table[@class='health_table2']//tr[contains(.,'Other LOW concerns')], 21)")]
        public string LowConcernsXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("LowConcernsXPath", ValueFromServerAttribute("LowConcernsXPath")); }
            set
            {
                if (LowConcernsXPath != value)
                {
                    ConfigInfra.Set("LowConcernsXPath", value);
                }
            }
        }

        [ServerConfigProperty("ModerateConcernsXPath", "substring(//table[@class='health_table2']//tr[contains(.,'Other MODERATE concerns')], 26)")]
        public string ModerateConcernsXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("ModerateConcernsXPath", ValueFromServerAttribute("ModerateConcernsXPath")); }
            set
            {
                if (ModerateConcernsXPath != value)
                {
                    ConfigInfra.Set("ModerateConcernsXPath", value);
                }
            }
        }

        [ServerConfigProperty("HighConcernsXPath", "substring(//table[@class='health_table2']//tr[contains(.,'Other HIGH concerns')], 22)")]
        public string HighConcernsXPath
        {
            get { return ConfigInfra.GetWithDefault<string>("HighConcernsXPath", ValueFromServerAttribute("HighConcernsXPath")); }
            set
            {
                if (HighConcernsXPath != value)
                {
                    ConfigInfra.Set("HighConcernsXPath", value);
                }
            }
        }

        [ServerConfigProperty("SearcUPCAccessToken", "YOUR_SEARCHUPC_ACCESS_TOKEN")]
        public string SearcUPCAccessToken
        {
            get { return ConfigInfra.GetWithDefault<string>("SearcUPCAccessToken", ValueFromServerAttribute("SearcUPCAccessToken")); }
            set
            {
                if (SearcUPCAccessToken != value)
                {
                    ConfigInfra.Set("SearcUPCAccessToken", value);
                }
            }
        }

        /// <summary>
        /// The address of the UPC lookup SOAP service.
        /// </summary>
        [ServerConfigProperty("SearchUpcServiceUri", "http://www.searchupc.com/service/UPCSearch.asmx")]
        public string SearchUpcServiceUri
        {
            get { return ConfigInfra.GetWithDefault<string>("SearchUpcServiceUri", ValueFromServerAttribute("SearchUpcServiceUri")); }
            set
            {
                if (SearchUpcServiceUri != value)
                {
                    ConfigInfra.Set("SearchUpcServiceUri", value);
                }
            }
        }

        /// <summary>
        /// {0} is placed straight after the host with no separator, so the value put there must
        /// start with '/'.
        /// </summary>
        [ServerConfigProperty("ProductPageUri", "http://www.ewg.org{0}")]
        public string ProductPageUri
        {
            get { return ConfigInfra.GetWithDefault<string>("ProductPageUri", ValueFromServerAttribute("ProductPageUri")); }
            set
            {
                if (ProductPageUri != value)
                {
                    ConfigInfra.Set("ProductPageUri", value);
                }
            }
        }

        [ServerConfigProperty("UserAgent", "")]
        public string UserAgent
        {
            get { return ConfigInfra.GetWithDefault<string>("UserAgent", ValueFromServerAttribute("UserAgent")); }
            set
            {
                if (UserAgent != value)
                {
                    ConfigInfra.Set("UserAgent", value);
                }
            }
        }

	}
}
