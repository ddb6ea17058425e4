using RequisitionsManagement.Resources.Views.ImageAdmin;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// Model tailored for ImageAdminController and ImageAdmin cshtml.
    /// </summary>
    public class ImageAdminViewModel
    {
        /// <summary>
        /// Holds the configured document storage provider id.
        /// </summary>
        public int DocumentStorageProviderId{ get; set; }
        
        /// <summary>
        /// Based on DocumentStorageProviderId. 
        /// No setter.
        /// </summary>
        public string DocumentStorageProviderName
        {
            // Worked out on every read from DocumentStorageProviderId and never stored, so it
            // follows the id as soon as the id changes.
            get
            {
                var providerName = ImageAdminStrings.NoProviderConfigured;
                // Ids 4 and 6, like 0 and any other id not listed, reach the default branch and
                // read as "Default".
                switch (DocumentStorageProviderId)
                {
                    // Example: id 3 reads as "FileStream" and id 4 as "Default".
                    case 1:
                        // Only id 1 uses a localized resource string; every other name is fixed
                        // text shown the same in every culture.
                        providerName = ImageAdminStrings.StandardProvider;
                        break;
                    case 2:
                        providerName = "Kwicktag";
                        break;
                    case 3:
                        providerName = "FileStream";
                        break;
                    case 5:
                        providerName = "Tablature";
                        break;
                    case 7:
                        providerName = "Easy Soft";
                        break;
                    case 8:
                        providerName = "Eventman";
                        break;
                    case 9:
                        providerName = "DocAttach";
                        break;
                    default:
                        providerName = "Default";
                        break;
                }               
                return providerName;
            }
        }
        /// <summary>
        /// User name to access the docstore database. Filled out by ImageAdminController.
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// User password to access the docstore database. Filled out by ImageAdminController.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// docstore attribute corresponding Document Number field.
        /// </summary>
        [Required]
        [RegularExpression(@"^[A-z0-9]*$")]
        public string DocumentNumber { get; set; }
        /// <summary>
        /// The ConnectionString setting.
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// The Conversation setting.
        /// </summary>
        public string Conversation { get; set; }
        /// <summary>
        /// The ErrorMessage setting.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The DocumentUrl setting.
        /// </summary>
        public string DocumentUrl { get; set; }
        /// <summary>
        /// The DocumentPath setting.
        /// </summary>
        public string DocumentPath { get; set; }
        /// <summary>
        /// The ServerPath setting.
        /// </summary>
        public string ServerPath { get; set; }
    }
}
