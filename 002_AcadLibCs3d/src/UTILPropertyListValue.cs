/*
 * Holds a set of text choices and the chosen one. UTILProperties stores only SelectedValue and,
 * when reading it back, clears it if it is not among Items.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;

namespace AcadLibCs3d {
public class UTILPropertyListValue {
    public List<string> Items {
        get { return this.items; }
        set { this.items = value; }
    }

    public string SelectedValue {
        get { return this.selectedValue; }
        set { this.selectedValue = value; }
    }

    private string selectedValue = "";
    private List<string> items = new List<string>();
}


}
