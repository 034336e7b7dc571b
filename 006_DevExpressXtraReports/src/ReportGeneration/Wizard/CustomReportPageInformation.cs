/*
 * Holds a report's paper kind identifier, measurement unit and four margins as a value that can be
 * copied and compared. Clone copies all six properties into a new instance. Equals compares all
 * six, while GetHashCode combines only the top and left margins, paper kind and unit; objects that
 * are equal always share those four, so hash-based lookups still work, just with more collisions.
 */
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public class CustomReportPageInformation : ICloneable {
        public int PaperKindDataId {
            get;
            set;
        }
        public GraphicsUnit Unit {
            get;
            set;
        }
        public float TopMargin {
            get;
            set;
        }
        public float LeftMargin {
            get;
            set;
        }
        public float RightMargin {
            get;
            set;
        }
        public float BottomMargin {
            get;
            set;
        }

        public object Clone() {
            return new CustomReportPageInformation() {
                PaperKindDataId = PaperKindDataId,
                Unit = Unit,
                TopMargin = TopMargin,
                LeftMargin = LeftMargin,
                RightMargin = RightMargin,
                BottomMargin = BottomMargin
            };
        }

        public override int GetHashCode() {
            return DevExpress.Utils.HashCodeHelper.CalcHashCode(
                TopMargin, LeftMargin, PaperKindDataId, Unit);
        }

        public override bool Equals(object obj) {
            var page = obj as CustomReportPageInformation;
            // Returns false for null or any other type; margins are compared as exact floats, so
            // 10f and 10.0001f are unequal.
            return page == null ? false :
                RightMargin == page.RightMargin && BottomMargin == page.BottomMargin &&
                TopMargin == page.TopMargin && LeftMargin == page.LeftMargin &&
                PaperKindDataId == page.PaperKindDataId && Unit == page.Unit;
        }
    }
}
