/*
 * Builds a web control that creates a RadGrid and a RadAjaxManager at init, wraps them in a div,
 * and hands both to a client-side component. OnPreRender registers the control with the page's
 * ScriptManager and makes the grid's AJAX requests update the grid itself. Render then emits the
 * script descriptors, so OnPreRender must run before Render outside design mode.
 * GetScriptDescriptors and GetScriptReferences supply the client component type, its grid and ajax
 * properties, and the embedded script file.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

[assembly: WebResource("CustomWebControl.CustomWebControl.js", "text/javascript")]

namespace CustomWebControl
{
    public class CustomWebControl : System.Web.UI.WebControls.WebControl,
        System.Web.UI.IScriptControl
    {
        RadGrid _radGrid;
        RadAjaxManager _radAjaxManager;
        ScriptManager sm;

        protected override void OnInit(System.EventArgs e)

        {
            base.OnInit(e);

            this._radGrid = new RadGrid();
            this._radAjaxManager = new RadAjaxManager();

            this._radGrid.DataSource = new string[] { "First", "Second", "Third" };

            //In order to manipulate both the Grid and the Ajax Manager they need to be within a parent element          
            HtmlGenericControl topDiv = new HtmlGenericControl("DIV");
            topDiv.Controls.Add(this._radAjaxManager);
            topDiv.Controls.Add(this._radGrid);
            this.Controls.Add(topDiv);

        }

        #region IScriptControl Members

        public IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            ScriptControlDescriptor descriptor =
                 new ScriptControlDescriptor("Telerik.CustomWebControl", this.ClientID);
            // These are component properties, so the client script gets the grid and the ajax
            // manager as component references named grid and ajax, not as plain ID strings.
            descriptor.AddComponentProperty("grid", this._radGrid.ClientID);
            descriptor.AddComponentProperty("ajax", this._radAjaxManager.ClientID);
            return new ScriptDescriptor[] { descriptor };
        }

        public IEnumerable<ScriptReference> GetScriptReferences()
        {
            ScriptReference reference = new ScriptReference();
            reference.Assembly = "CustomWebControl";
            // This must match the WebResource name declared at the top of the file, or the script
            // cannot be served from the assembly.
            reference.Name = "CustomWebControl.CustomWebControl.js";
            return new ScriptReference[] { reference };
        }

        #endregion

        protected override void OnPreRender(System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.sm = ScriptManager.GetCurrent(this.Page);
                // Throwing here stops the page early, because without a ScriptManager both the
                // registration below and the call in Render would have no target.
                if (this.sm == null) throw new HttpException("A ScriptManager control" +
                    " must exist on the current page.");
                this.sm.RegisterScriptControl<CustomWebControl>(this);
            }
            // The grid is both the control that starts the request and the control that is
            // updated. This line also runs in design mode.
            this._radAjaxManager.AjaxSettings.AddAjaxSetting(this._radGrid, this._radGrid);

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!this.DesignMode)
                sm.RegisterScriptDescriptors(this);
            base.Render(writer);
        }
    }
}
