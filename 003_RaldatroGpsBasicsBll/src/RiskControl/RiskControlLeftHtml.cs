/*
 * Builds the RiskControl menu as HTML list items from the XML menu config. Each href template is
 * filled with custid and mds, and each title is localized. The entry whose title equals
 * SelectedMenu gets the class "first on".
 */
using System.Text;
using Raldatro.XMLSystem;


namespace Raldatro.GpsBasicsBll.RiskControl
{
    public class RiskControlLeftHtml
    {
        public static string HtmlMenu(string SelectedMenu, string custid, string mds, string lang)
        {
            StringBuilder returnData = new StringBuilder();
            var data = XMLAPI.Menu.getHashByKey("RiskControl");
            var key = SelectedMenu;
            string href = "", title = "";
            foreach (var item in data)
            {
                href = string.Format(item.href, custid, mds);
                title = item.title;
                returnData.AppendFormat("<li class=\"{0}\"><a hidefocus href=\"{1}\">{2}</a></li>", title == key ? "first on" : "first", href, XMLAPI.langs(lang, title));
            }
            return returnData.ToString();
        }
    }
}
