/*
 * Holds a string identifier paired with a display name, both exposed as plain get/set properties
 * with no checks.
 */
using System.Web;
using RequisitionsManagement.Filters;

namespace RequisitionsManagement.Models.DAL
{
    public class IdName
    {
        private string id;
        private string name;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
