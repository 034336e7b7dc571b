/*
 * Connects a bar manager's toolbox buttons to a report design panel. OnActivated stores the panel
 * and attaches handlers to the manager's pressed-link-changed and item double-click events and to
 * the panel's SelectedToolboxItemUsed event. A double-clicked item whose Tag holds a ToolboxItem
 * is passed to the panel's ToolPicked. After the panel reports the tool used, the cursor item is
 * pressed again and the toolbox service selection is cleared. AggregatedToolboxController forwards
 * activation, deactivation and disposal to several such controllers in order.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;
using Keys = System.Windows.Forms.Keys;
namespace DevExpress.XtraReports.UserDesigner.Native
{
    abstract class ToolboxControllerBase : IToolboxController
    {
        BarManager manager;
        XRDesignPanel xrDesignPanel;
        protected XRDesignPanel XRDesignPanel
        {
            get { return xrDesignPanel; }
        }
        protected virtual BarManager Manager
        {
            get { return manager; }
        }
        protected IToolboxService ToolboxService
        {
            // Null until OnActivated has stored a panel, because GetService returns null while no
            // panel is set.
            get { return GetService(typeof(IToolboxService)) as IToolboxService; }
        }
        public ToolboxControllerBase(BarManager manager)
        {
            this.manager = manager;
        }
        public virtual void Dispose()
        {
            UnsubscribeActualToolboxBarManagerEvents();
        }
        public virtual void OnActivated(XRDesignPanel panel)
        {
            Guard.ArgumentNotNull(panel, "panel");
            this.xrDesignPanel = panel;
            // This detaches the manager handlers before attaching them again, so repeated
            // activation never attaches them twice.
            SubscribeActualToolboxBarManagerEvents();
            panel.SelectedToolboxItemUsed += xrDesignPanel_SelectedToolboxItemUsed;
        }
        public virtual void OnDeactivated(XRDesignPanel panel)
        {
            // Only the panel handler is removed here; the manager handlers stay attached until
            // Dispose or the next activation.
            panel.SelectedToolboxItemUsed -= xrDesignPanel_SelectedToolboxItemUsed;
        }
        void SubscribeActualToolboxBarManagerEvents()
        {
            UnsubscribeActualToolboxBarManagerEvents();
            Manager.PressedLinkChanged += Manager_PressedLinkChanged;
            Manager.ItemDoubleClick += Manager_ItemDoubleClick;
        }
        void UnsubscribeActualToolboxBarManagerEvents()
        {
            Manager.PressedLinkChanged -= Manager_PressedLinkChanged;
            Manager.ItemDoubleClick -= Manager_ItemDoubleClick;
        }
        protected object GetService(Type type)
        {
            if (xrDesignPanel != null)
            {
                return xrDesignPanel.GetService(type);
            }
            return null;
        }
        void Manager_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Items whose Tag is not a ToolboxItem, or links the subclass rejects, press the
            // cursor item instead of picking a tool.
            ToolboxItem toolItem = e.Item.Tag as ToolboxItem;
            if (toolItem == null || !AllowPickItem(e.Link))
            {
                PressCursorBarItem();
                return;
            }
            // The panel is null if a double click arrives before the first activation.
            if (XRDesignPanel != null)
            {
                XRDesignPanel.ToolPicked(toolItem);
            }
        }
        /// <summary>
        /// After a tool has been placed, this returns the toolbox to the cursor item and clears the
        /// service's selected item.
        /// </summary>
        void xrDesignPanel_SelectedToolboxItemUsed(object sender, EventArgs e)
        {
            PressCursorBarItem();
            if (ToolboxService != null)
            {
                ToolboxService.SetSelectedToolboxItem(null);
            }
        }
        protected abstract void Manager_PressedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e);
        protected abstract void PressCursorBarItem();
        protected abstract bool AllowPickItem(BarItemLink link);
    }
    class AggregatedToolboxController : IToolboxController
    {
        /// <summary>
        /// Fixed at construction; Dispose sets it to null, so a second Dispose does nothing.
        /// </summary>
        System.Collections.Generic.IEnumerable<ToolboxControllerBase> controllers;
        public AggregatedToolboxController(params ToolboxControllerBase[] controllers)
        {
            this.controllers = controllers;
        }
        public void OnActivated(XRDesignPanel panel)
        {
            foreach (ToolboxControllerBase controller in controllers)
            {
                controller.OnActivated(panel);
            }
        }
        public void OnDeactivated(XRDesignPanel panel)
        {
            foreach (ToolboxControllerBase controller in controllers)
            {
                controller.OnDeactivated(panel);
            }
        }
        public void Dispose()
        {
            if (controllers != null)
            {
                foreach (ToolboxControllerBase controller in controllers)
                {
                    controller.Dispose();
                }
                controllers = null;
            }
        }
    }
}
