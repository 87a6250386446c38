/*
 * Builds a two-level tree of TV and radio countries from two pipe-separated list files in the data
 * folder, and fills the channel list when a country is picked. loadCountries groups a file's lines
 * by country. addRoot hangs each country under its root, with the Countries object in the node's
 * Tag, and tvwCountries_AfterSelect reads that Tag back to list the channels. A column click
 * reorders the items already in the list, and each ColHeader keeps its own direction.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EasyTVRadio
{
    /// <summary>
    /// The main window: the TV and radio lists by country, and the selected country's channels.
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain(string strDataPath)
        {
            InitializeComponent();
            imlTree.Images.Add(Properties.Resources.channels);
            imlTree.Images.Add(Properties.Resources.radio);
            // Indexed by Channels.Media: 0 Windows Media, 1 Real, 2 Flash.
            imlChannels.Images.Add(Properties.Resources.wmp32);
            imlChannels.Images.Add(Properties.Resources.real32);
            imlChannels.Images.Add(Properties.Resources.flash32);
            lvwChannels.Columns.Add(new ColHeader("Name", 160, HorizontalAlignment.Left, false));
            lvwChannels.Columns.Add(new ColHeader("Type", 80, HorizontalAlignment.Left, false));
            lvwChannels.Columns.Add(new ColHeader("Speed", 70, HorizontalAlignment.Left, false));
            lvwChannels.Columns.Add(new ColHeader("Info", 160, HorizontalAlignment.Left, false));
            lvwChannels.Columns.Add(new ColHeader("Website", 160, HorizontalAlignment.Left, false));
            // The roots are added in this order, so TV is the first root node and Radio the
            // second; images 0 and 1 match the order of the two imlTree adds above.
            addRoot("TV", 0, loadCountries(strDataPath + "\\datat.dat"));
            addRoot("Radio", 1, loadCountries(strDataPath + "\\datar.dat"));
        }

        /// <summary>
        /// Reads a list of Country|Name|URL|Type|Speed|Info|Website|Media lines into its countries,
        /// in the order first met. Lines without eight fields or with a Media that is no whole
        /// number are skipped; a missing file gives no countries.
        /// </summary>
        private static ArrayList loadCountries(string strFile)
        {
            ArrayList arrCountries = new ArrayList();
            if (!File.Exists(strFile))
                return arrCountries;
            // Counts accepted lines over the whole file, not per country: with lines France,
            // Germany, France the channels get 1, 2 and 3.
            int intCounter = 0;
            foreach (string strLine in File.ReadAllLines(strFile, Encoding.UTF8))
            {
                // A field holding a '|' splits into more than eight parts, so its line is skipped
                // like a short one; an empty line gives one field and is skipped too.
                string[] fields = strLine.Split('|');
                int intMedia;
                if (fields.Length != 8 || !int.TryParse(fields[7], out intMedia))
                    continue;
                // Country names are matched with ==, so case counts: "France" and "france" become
                // two nodes.
                Countries country = null;
                foreach (Countries item in arrCountries)
                    if (item.Name == fields[0])
                        country = item;
                if (country == null)
                {
                    country = new Countries();
                    country.Name = fields[0];
                    arrCountries.Add(country);
                }
                intCounter++;
                country.addChannel(fields[1], fields[2], fields[3], fields[4], fields[5], fields[6], intCounter, intMedia);
            }
            return arrCountries;
        }

        private void addRoot(string strText, int intImage, ArrayList arrCountries)
        {
            TreeNode root = tvwCountries.Nodes.Add(strText);
            root.ImageIndex = root.SelectedImageIndex = intImage;
            foreach (Countries country in arrCountries)
            {
                TreeNode node = root.Nodes.Add(country.Name);
                node.ImageIndex = node.SelectedImageIndex = intImage;
                node.Tag = country;
            }
            root.Expand();
        }

        private void tvwCountries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Countries country = e.Node.Tag as Countries;
            // Root nodes carry no Tag, so selecting TV or Radio leaves the channel list as it was.
            if (country == null)
                return;
            lvwChannels.BeginUpdate();
            // Each selection rebuilds the list in file order; a sort from an earlier column click
            // is not kept.
            lvwChannels.Items.Clear();
            foreach (Channels chan in country.getChannels())
            {
                // The image index is the channel's Media, picking from the three imlChannels
                // images in the order they were added.
                ListViewItem item = new ListViewItem(new string[] { chan.Name, chan.Type, chan.Speed, chan.Info, chan.Website }, chan.Media);
                item.Tag = chan;
                lvwChannels.Items.Add(item);
            }
            lvwChannels.EndUpdate();
        }

        /// <summary>
        /// Flips the clicked column's order and sorts the items by that column.
        /// </summary>
        private void lvwChannels_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ColHeader clickedCol = (ColHeader)lvwChannels.Columns[e.Column];
            // Each ColHeader starts with ascending false, so the first click on a column sorts
            // with true and the next one with false.
            clickedCol.ascending = !clickedCol.ascending;
            ArrayList arrSort = new ArrayList();
            foreach (ListViewItem item in lvwChannels.Items)
                arrSort.Add(new SortWrapper(item, e.Column));
            arrSort.Sort(new SortWrapper.SortComparer(clickedCol.ascending));
            lvwChannels.BeginUpdate();
            // The same ListViewItem objects are put back, so the channels in their Tags stay
            // attached.
            lvwChannels.Items.Clear();
            foreach (SortWrapper wrapper in arrSort)
                lvwChannels.Items.Add(wrapper.sortItem);
            lvwChannels.EndUpdate();
        }
    }
}
