/*
 * Holds the username and password a login form posts; both must be supplied to pass model
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace RequisitionsManagement.Controllers
{
    public class LoginModel
    {
        [Required]
        public string Username { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
