/*
 * Gathers EmailViewModel messages into one batch in the order they are added, keeping duplicates.
 * Messages can be added one at a time or merged from another package.
 */
using RequisitionsManagement.ViewModel;
using System.Collections.Generic;
using System.Web;

namespace RequisitionsManagement.Models
{
    public class EmailPackage
    {
        #region Fields        
        private List<EmailViewModel> Messages { get; set; }        
        #endregion

        #region Contructor
        public EmailPackage()
        {
            Messages = new List<EmailViewModel>();
        }
        #endregion

        #region Public Methods

        public void Add(EmailViewModel message)
        {
            Messages.Add(message);
        }
        public void Add(EmailPackage emailPackage)
        {
            // A null package throws NullReferenceException here.
            Messages.AddRange(emailPackage.Messages);
        } 

        public IEnumerable<EmailViewModel> GetMessages()
        {
            // The copy is shallow: changing the returned list leaves this package's list alone,
            // but the message objects are shared.
            var allMessages = new List<EmailViewModel>(Messages);            
            return allMessages;
        }  
        #endregion
    }
}
