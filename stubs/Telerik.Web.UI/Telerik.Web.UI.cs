// Stand-in for Telerik.Web.UI: only the members CustomWebControl calls, built on ASP.NET's own controls.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadGrid : GridView
    {
        protected override void OnPreRender(EventArgs e)
        {
            // The control sets DataSource but never binds, so the grid binds itself.
            this.DataBind();
            base.OnPreRender(e);
            RadAjaxManager.Create(this, "Sys.UI.Control,null,null,null,$get('" + this.ClientID + "')");
        }
    }

    public class RadAjaxManager : Control
    {
        public readonly AjaxSettings AjaxSettings = new AjaxSettings();

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Create(this, "Sys.Component,{id:'" + this.ClientID + "'}");
        }

        internal static void Create(Control control, string createArguments)
        {
            ScriptManager.RegisterStartupScript(control, control.GetType(), control.ClientID,
                "Sys.Application.add_init(function(){$create(" + createArguments + ");});", true);
        }
    }

    public class AjaxSettings
    {
        // Postbacks from the initiator become partial postbacks that refresh the updated control.
        public void AddAjaxSetting(Control initiator, Control updated)
        {
            ScriptManager.GetCurrent(initiator.Page).RegisterAsyncPostBackControl(initiator);
            UpdatePanel panel = new UpdatePanel();
            Control parent = updated.Parent;
            parent.Controls.AddAt(parent.Controls.IndexOf(updated), panel);
            panel.ContentTemplateContainer.Controls.Add(updated);
        }
    }
}
