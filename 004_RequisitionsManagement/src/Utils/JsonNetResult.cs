using System.Web.Mvc;
using Newtonsoft.Json;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// JSON written by Json.NET (the look-ups' grid replies): the data as it is, with the names of its
    /// members.
    /// </summary>
    public class JsonNetResult : ActionResult
    {
        public object Data { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            context.HttpContext.Response.ContentType = "application/json";
            context.HttpContext.Response.Write(JsonConvert.SerializeObject(Data));
        }
    }

    public static class JsonNetExtensions
    {
        public static JsonNetResult JsonNet(this Controller controller, object data)
        {
            return new JsonNetResult { Data = data };
        }
    }

}
