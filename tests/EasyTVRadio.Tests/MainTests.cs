/*
 * Opens frmMain over list files written to a fresh temp folder and checks the tree of countries,
 * the channel rows for a picked country, and sorting by a column header.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EasyTVRadio.Tests
{
    public class MainTests
    {
        /// <summary>
        /// A null text leaves that list file unwritten, so the form meets a missing file. The form
        /// is shown so its controls get handles and react as on screen.
        /// </summary>
        private static frmMain Open(string tv, string radio)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            if (tv != null)
                File.WriteAllText(Path.Combine(folder, "datat.dat"), tv);
            if (radio != null)
                File.WriteAllText(Path.Combine(folder, "datar.dat"), radio);
            frmMain main = new frmMain(folder);
            main.Show();
            return main;
        }

        private static string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void ListsCountriesChannelsAndSortsByColumn()
        {
            // Of the TV lines only B, C and A for France and G for Germany are kept: "Bad" has a
            // Media that is no number, "Short" has three fields, and the blank line from the
            // double newline has one.
            using (frmMain main = Open(
                "France|B TV|mms://b.example.com|News|300|b|http://b.example.com|1\n" +
                "Germany|G TV|mms://g.example.com|News|300|g|http://g.example.com|0\n" +
                "France|C TV|mms://c.example.com|Film|100|c|http://c.example.com|2\n" +
                "France|Bad|mms://x.example.com|News|300|x|http://x.example.com|wmp\n" +
                "France|Short|mms://y.example.com\n\n" +
                "France|A TV|mms://a.example.com|Sport|200|a|http://a.example.com|0\n",
                "Spain|R|mms://r.example.com|Pop|64|r|http://r.example.com|0\n"))
            {
                TreeView tree = (TreeView)main.Controls["tvwCountries"];
                ListView list = (ListView)main.Controls["lvwChannels"];
                Assert.Equal(new[] { "TV", "Radio" }, Names(tree.Nodes));
                // France is met first in the file, so it comes before Germany.
                Assert.Equal(new[] { "France", "Germany" }, Names(tree.Nodes[0].Nodes));
                Assert.Equal(new[] { "Spain" }, Names(tree.Nodes[1].Nodes));

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal(new[] { "B TV", "C TV", "A TV" }, Column(list, 0));
                // The icons follow each channel's Media field: 1, 2 and 0.
                Assert.Equal(new[] { 1, 2, 0 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex).ToArray());

                // The ColumnClick event can't be raised from outside the ListView, so the
                // protected OnColumnClick is called by reflection, which raises it for the form's
                // handler.
                MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) });
                // Column 2 is Speed; the first click sorts it upward and the second reverses it.
                Assert.Equal(new[] { "100", "200", "300" }, Column(list, 2));
                columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) });
                Assert.Equal(new[] { "300", "200", "100" }, Column(list, 2));
            }
        }

        [Fact]
        public void MissingListsGiveEmptyRoots()
        {
            using (frmMain main = Open(null, null))
            {
                TreeView tree = (TreeView)main.Controls["tvwCountries"];
                Assert.Equal(new[] { "TV", "Radio" }, Names(tree.Nodes));
                // Each root is still added, with no country beneath it.
                Assert.Empty(tree.Nodes[0].Nodes);
                Assert.Empty(tree.Nodes[1].Nodes);
            }
        }
    }
}
