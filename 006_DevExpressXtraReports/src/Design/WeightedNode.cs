/*
 * Builds a tree of report sections where each node is also the collection of its children. A node
 * either wraps a real Band or is a placeholder, with a null Band, for a group header or footer at
 * a given level. Inserting a child stamps it with its parent's ID and node. Nodes compare by
 * weight, so sorting a list of them orders sections by their weighting factor.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace DevExpress.XtraReports.Design {
    [DebuggerDisplay("Text={Text}, ID={ID}, ParentID={ParentID}, Count={Count}")]
    class WeightedNode : Collection<WeightedNode>, IComparable<WeightedNode> {
        /// <summary>
        /// Holds the display name of GroupBand.Level, read once through reflection and reused for
        /// every level label.
        /// </summary>
        static readonly string levelPropertyLocalizedName = ((DisplayNameAttribute)typeof(GroupBand)
                                                                                                .GetProperty("Level")
                                                                                                .GetCustomAttribute(typeof(DisplayNameAttribute)))
                                                            .DisplayName;
        /// <summary>
        /// These three fields matter only for placeholders. Band-backed nodes read the same values
        /// from their Band.
        /// </summary>
        int placeholderWeight = -1;
        BandKind placeholderKind;
        int placeholderLevel = -1;

        public int ID { get; private set; }
        public int ParentID { get; private set; }
        public int ImageIndex { get; private set; }
        public string Text { get; private set; }
        public Band Band { get; private set; }
        public WeightedNode ParentNode { get; private set; }
        public bool IsPlaceHolder { get { return Band == null; } }

        public int Weight {
            get {
                if(!IsPlaceHolder) return Band.GetWeightingFactor();
                return placeholderWeight;
            }
        }
        public BandKind BandKind {
            get {
                if(!IsPlaceHolder) return Band.BandKind;
                return placeholderKind;
            }
        }
        public int GroupBandLevel {
            get {
                // A band that is not a GroupBand reports level -1, the same value as the
                // placeholder field's default.
                if(!IsPlaceHolder) return Band is GroupBand ? ((GroupBand)Band).Level : -1;
                return placeholderLevel;
            }
        }

        public WeightedNode(Band band, int id)
            : this(id) {
            Guard.ArgumentNotNull(band, "band");
            this.Band = band;
            this.ImageIndex = UserDesigner.Native.ReportObjectImageStorage.GetImageIndex(band, false);
            Text = Band.Name;
            if(Band is GroupBand) Text += LevelSuffix(((GroupBand)Band).Level);
        }
        public WeightedNode(BandKind groupBandKind, int level, int id, int imageIndex = -1)
            : this(id) {
            // Placeholders exist only for group header and footer kinds. The guard rejects any
            // other kind.
            Guard.ArgumentMatch(groupBandKind, "groupBandKind", x => x == BandKind.GroupHeader || x == BandKind.GroupFooter);
            this.ImageIndex = imageIndex;
            this.placeholderWeight = GetWeightingFactor(groupBandKind, level);
            this.placeholderKind = groupBandKind;
            this.placeholderLevel = level;
            // Builds a label from the enum name. For example, GroupHeader at level 2 becomes
            // "GroupHeader ( <Level display name> 2 )".
            this.Text = groupBandKind.ToString() + LevelSuffix(level);
        }

        WeightedNode(int id) {
            this.ID = id;
            // ParentID stays -1 until the node is inserted into a parent.
            this.ParentID = -1;
        }
        static int GetWeightingFactor(BandKind bandKind, int level) {
            return bandKind == BandKind.GroupHeader ? GroupHeaderBand.GetWeightingFactor(level) : GroupFooterBand.GetWeightingFactor(level);
        }
        static string LevelSuffix(int level) {
            return string.Format(" ( {0} {1} )", levelPropertyLocalizedName, level);
        }
        /// <summary>
        /// Rebuilds the label from the band's current name and level, for example after a rename.
        /// Placeholders keep their fixed text.
        /// </summary>
        public void UpdateText() {
            if(this.Band != null) {
                Text = Band.Name;
                if(Band is GroupBand) Text += LevelSuffix(GroupBandLevel);
            }
        }
        /// <summary>
        /// Add and Insert on the collection both go through this override, so each child's parent
        /// links are always set before it is stored.
        /// </summary>
        protected override void InsertItem(int index, WeightedNode item) {
            item.ParentID = this.ID;
            item.ParentNode = this;
            base.InsertItem(index, item);
        }

        public int CompareTo(WeightedNode node) {
            // The sign of the weight difference gives ascending order by weight. For example,
            // weights 3 and 7 give -4, so the weight-3 node sorts first.
            return this.Weight - node.Weight;
        }
    }
}
