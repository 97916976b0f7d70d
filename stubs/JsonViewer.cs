// Stand-in for EPocalipse.Json.Viewer, which no registry serves here: a text box for the JSON and a
// tree of its objects, arrays and values below it, parsed by Newtonsoft.Json.
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EPocalipse.Json.Viewer
{
    public class JsonViewer : UserControl
    {
        private readonly TextBox txtJson = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Top, Height = 120 };
        private readonly TreeView tvJson = new TreeView { Dock = DockStyle.Fill };
        private readonly Label lblError = new Label { Dock = DockStyle.Fill, Visible = false };

        public JsonViewer()
        {
            Controls.Add(tvJson);
            Controls.Add(lblError);
            Controls.Add(txtJson);
            txtJson.TextChanged += (sender, e) => ShowTree();
        }

        public string Json
        {
            get { return txtJson.Text; }
            set { txtJson.Text = value ?? string.Empty; }
        }

        private void ShowTree()
        {
            tvJson.Nodes.Clear();
            lblError.Visible = false;
            tvJson.Visible = true;
            if (string.IsNullOrWhiteSpace(txtJson.Text)) return;
            try
            {
                tvJson.Nodes.Add(CreateNode("JSON", JToken.Parse(txtJson.Text)));
                tvJson.ExpandAll();
            }
            catch (JsonException ex)
            {
                lblError.Text = ex.Message;
                tvJson.Visible = false;
                lblError.Visible = true;
            }
        }

        private static TreeNode CreateNode(string name, JToken token)
        {
            if (token is JValue)
            {
                return new TreeNode(name + " : " + token.ToString(Formatting.None));
            }
            TreeNode node = new TreeNode(name + (token is JArray ? " [ ]" : " { }"));
            int index = 0;
            foreach (JToken child in token.Children())
            {
                JProperty property = child as JProperty;
                node.Nodes.Add(property != null ? CreateNode(property.Name, property.Value) : CreateNode("[" + index + "]", child));
                index++;
            }
            return node;
        }
    }
}
