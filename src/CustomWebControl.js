Type.registerNamespace("Telerik");
Telerik.CustomWebControl = function (element) {
    Telerik.CustomWebControl.initializeBase(this, [element]);
};

Telerik.CustomWebControl.prototype = {
    get_grid: function () { return this._grid; },
    set_grid: function (value) { this._grid = value; },
    get_ajax: function () { return this._ajax; },
    set_ajax: function (value) { this._ajax = value; }
};

Telerik.CustomWebControl.registerClass("Telerik.CustomWebControl", Sys.UI.Control);

if (typeof (Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
