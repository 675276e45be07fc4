// Stand-in for the card service (setting CardServiceUrl): no card is bound to it, so the state of
// a card (api/BindCard/{iccid}) answers null and its packages (api/CardPackage/{iccid}) an empty list.
namespace OutsideServices
{
    public class CardService
    {
        public Answer Handle(string path)
        {
            var parts = path.Trim('/').Split('/');
            if (parts.Length != 4 || parts[1] != "api" || parts[3].Length == 0)
                return new Answer(404, "text/plain", "no such method");
            if (parts[2] == "BindCard")
                return new Answer(200, "application/json", "null");
            if (parts[2] == "CardPackage")
                return new Answer(200, "application/json", "[]");
            return new Answer(404, "text/plain", "no such method");
        }
    }
}
