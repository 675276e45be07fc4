/*
 * Shapes a request body. CreateKeyDto pairs one requesthead with a list of policyInfo entries, and
 * each policyInfo nests its own lists of ItemKindPlan plan codes, insuredInfo parties, itemPlan
 * rows and addresses. The lower-case class and property names stay as they are, so a serializer
 * that writes property names unchanged emits exactly these keys.
 */
using Raldatro.FastTransaction.Data;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    public class CreateKeyDto
    {
        public requesthead requesthead { get; set; }
        public List<policyInfo> policyInfo { get; set; }
    }

    public class policyInfo
    {
        /// <summary>
        /// The dates are plain strings, so their format is whatever the receiving side expects;
        /// nothing in these types checks or parses them.
        /// </summary>
        public string endDate { get; set; }

        public string operateDate { get; set; }

        public string startDate { get; set; }

        public List<ItemKindPlan> ItemKindPlan { get; set; }

        public List<insuredInfo> insuredInfo { get; set; }

        public List<itemPlan> itemPlan { get; set; }

        public List<address> address { get; set; }
    }
    public class insuredInfo
    {
        public string identifyNumber { get; set; }
        public string mobile { get; set; }
        public string insuredAddress { get; set; }
        public string insuredName { get; set; }
        public string linkerName { get; set; }
        public string identifyType { get; set; }
    }
    public class ItemKindPlan
    {
        public string planCode { get; set; }
    }
    public class address
    {
        public string postCode { get; set; }
        public string addressName { get; set; }
    }
    public class itemPlan
    {
        public string Iexts4 { get; set; }
        public string Iexts3 { get; set; }
        /// <summary>
        /// Iextb1 and Iextb2 are int, unlike the string Iexts fields, so an unset one serializes as
        /// 0 rather than null.
        /// </summary>
        public int Iextb2 { get; set; }
        public string Iexts6 { get; set; }
        public string Iexts2 { get; set; }
        public int Iextb1 { get; set; }
        public string Iexts1 { get; set; }
    }
    public class requesthead
    {
        public string appKey { get; set; }

        public string nonStr { get; set; }

        public string timestamp { get; set; }

        public string sign { get; set; }

        public string projectId { get; set; }

        public string ispOrderNo { get; set; }
    }
}
