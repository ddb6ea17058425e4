namespace RequisitionsManagement.Models
{
    // The reply of a settings request: the field settings of a page under "settings", as the other GetSettings actions answer
    public class returnObj
    {
        public object settings { get; set; }

        public returnObj(object settings)
        {
            this.settings = settings;
        }
    }
}
