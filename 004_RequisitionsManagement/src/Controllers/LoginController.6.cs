namespace RequisitionsManagement.Controllers
{
    public partial class LoginController : BaseController
    {
    }
}
