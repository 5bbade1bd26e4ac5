/*
 * Keeps one parsed bill-of-materials XML tree in static state and answers lookups against it. It
 * also caches the flat bar rows of the Advance Steel profile master table. LoadBOM must run before
 * any Get lookup on the tree, because each one queries BomDoc directly. IsBOMReportAvailable tells
 * whether a tree is loaded, and setting it to false drops the tree. FindFlatBarTables must run
 * before GetFlatBarInformation.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Xml.Linq;

namespace MELTEBEX.AS.Plugin
{
    internal static class ExportUtility
    {

        #region Fields
        public static bool bDocContainsPlates = false;
        private static XElement BomDoc;



        private static bool bisBOMReportAvailable;

        public static bool IsBOMReportAvailable
        {
            // The result is recomputed from BomDoc on every read, so setting the property to true
            // without a loaded tree still reads false.
            get
            {
                if (BomDoc == null)
                    bisBOMReportAvailable = false;
                else
                    bisBOMReportAvailable = true;
                return bisBOMReportAvailable;
            }
            set { bisBOMReportAvailable = value; if (!value) BomDoc = null; }
        }

        #endregion

        #region Main Functions

        public static void LoadBOM(string AllText)
        {
            // XElement.Parse throws on malformed XML, in which case the earlier tree stays in
            // place.
            BomDoc = XElement.Parse(AllText);
        }
        
        public static XElement GetPartInformation(string partID)
        {
            return (from el in BomDoc.Descendants("part")
                    where (string)el.Attribute("id") == partID
                    select el).FirstOrDefault();
        }

        public static XElement GetMainPartInformation(string MainPartMark, string SinglePartMark)
        {

            // This matches on the mainpart's num attribute. The proxy's basepart attribute then
            // picks the part below it: for num="A1" with basepart="7", the part with id="7" under
            // that mainpart is returned.
            var query = from el in BomDoc.Descendants("mainpart")
                        where (string)el.Attribute("num") == MainPartMark
                        select el;



            if (query != null && query.ToList().Count > 0)
            {
                // If the matched mainpart has no proxy element or basepart attribute, this line
                // throws instead of returning null.
                string BasePartID = query.FirstOrDefault().Element("proxy").Attribute("basepart").Value;
                return query.FirstOrDefault().Descendants("part").Where(x => x.Attribute("id").Value == BasePartID).FirstOrDefault();
            }

            return null;
        }



        public static XElement GetMainPartNode(string MainPartMark)
        {
            // Unlike GetMainPartInformation, the argument is compared with the proxy's basepart
            // attribute, not with num.
            var query = from el in BomDoc.Descendants("mainpart")
                        where (string)el.Element("proxy").Attribute("basepart") == MainPartMark
                        select el;

            if (query != null && query.ToList().Count > 0)
            {
                return query.FirstOrDefault();
            }
            return null;
        }

        public static XElement GetSinglePartNode(string SinglePartID)
        {
            // The result is the grandparent of the matching singlepart, not the singlepart itself.
            var query = from el in BomDoc.Descendants("singlepart")
                        where (string)el.Element("part").Attribute("id") == SinglePartID
                        select el.Parent.Parent;

            if (query != null && query.ToList().Count > 0)
            {
                return query.FirstOrDefault();
            }
            return null;
        }

        public static XElement GetMainPartForAnchor(string MainPartMark)
        {
            // The null-conditional makes mainparts without anchorPatternOnSite compare as null, so
            // they are skipped rather than throwing.
            var query = from el in BomDoc.Descendants("mainpart")
                        where (string)el.Element("anchorPatternOnSite")?.Attribute("id") == MainPartMark
                        select el;

            if (query != null && query.ToList().Count > 0)
            {
                return query.FirstOrDefault();
            }
            return null;
        }

        public static XElement GetMainPartForBolt(string MainPartMark)
        {
            // Mainparts without boltPatternOnSite are skipped the same way.
            var query = from el in BomDoc.Descendants("mainpart")
                        where (string)el.Element("boltPatternOnSite")?.Attribute("id") == MainPartMark
                        select el;

            if (query != null && query.ToList().Count > 0)
            {
                return query.FirstOrDefault();
            }
            return null;
        }

        private static DataRow[] FlatBarNameRows;
        public static void FindFlatBarTables()
        {
            // Only master rows whose SubTypeName is F are kept, and each one names a section table
            // in its TableName column.
            FlatBarNameRows = Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess.AstorProfiles.Instance.getProfileMasterTable().Select("SubTypeName='F'");
        }

        public static DataRow GetFlatBarInformation(string entityName)
        {
            DataRow RowEx = null;
            // The tables are tried in row order, and the first row found for entityName wins; if
            // no table has it, null is returned.
            for (int i = 0; i < FlatBarNameRows.Length; i++)
            {
                RowEx = Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess.AstorProfiles.Instance.getSectionRowByKey(FlatBarNameRows[i]["TableName"].ToString(), entityName);
                if (RowEx != null)
                    break;
            }

            return RowEx;
        }




        #endregion

    }

}
