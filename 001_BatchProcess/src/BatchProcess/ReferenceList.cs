/*
 * Keeps the ordered set of model files shown in the main form's grid, plus a Hashtable keyed by
 * full path that rejects duplicates and finds items. Add, Remove and Clear change both collections
 * and report through the status callback. Sync then rebuilds a DataGridView from the list and
 * calls the toggle callback when the list is empty. Protected flags are set on add and recomputed
 * by RefreshProtectedStatus when settings change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace BatchProcess
{
    public class ReferenceList
    {
        /// <summary>
        /// Holds the items in the order they were added. The grid, ToString and AddNewestItemToGrid
        /// all follow this order.
        /// </summary>
        List<ReferenceListItem> list;

        UpdateListStatus updateListStatus;
        public delegate void UpdateListStatus(string s);

        ToggleControlsCheck toggleControlsCheck;
        public delegate void ToggleControlsCheck();
        
        /// <summary>
        /// Keys are the path strings exactly as passed to Add.
        /// </summary>
        public Hashtable ModelListHash { get; set; }

        /// <summary>
        /// Read once when the list is created; it begins every status message.
        /// </summary>
        private string title = AboutBox.AssemblyProduct;
        
        public ReferenceList(UpdateListStatus update, ToggleControlsCheck toggle)
        {
            list = new List<ReferenceListItem>();
            updateListStatus = update;
            toggleControlsCheck = toggle;
            ModelListHash = new Hashtable();
        }

        /// <summary>
        /// Adds psecofic file path to the refrence list
        /// </summary>
        /// <param name="item">Full path of file to add</param>
        /// <param name="imageLocation">File Path to Preview Image location</param>
        /// <param name="settings">Protected items Settings object</param>
        public bool Add(string item, string imageLocation, ProtectedSettings settings)
        {
            //no path specified
            if (item == "")
                return false;

            //filter draft files
            string filename = System.IO.Path.GetFileName(item);
            // Names starting with "~$" are temporary files and are never listed.
            if (filename.StartsWith("~$"))
                return false;

            //Create reference list item object from file path
            ReferenceListItem i = new ReferenceListItem(item, imageLocation);

            //make sure it;s a valid SolidWorks file, don't allow unknown files
            Functions.SWExtensions fileExt = Functions.GetExtension(i.Name);
            // Unknown types are rejected before the list or the hash changes.
            if (fileExt == Functions.SWExtensions.Unknown) return false;

            //check in directory already checked
            if (ModelListHash.Contains(item)) return false;

            //add to list
            list.Add(i);
            // The list and the hash hold the same item object. Remove finds the list entry through
            // the hash, so both must change together.
            ModelListHash.Add(item, i);

            //Is file protected?
            i.Protected = Functions.IsProtectedPath(item, settings);

            //Check if file has drawing
            if (fileExt != Functions.SWExtensions.Drawing)
                if (System.IO.File.Exists(i.Path + System.IO.Path.GetFileNameWithoutExtension(i.Name) + ".SLDDRW"))
                    i.HasDrawings = true;

            // Status reads as the title, " - ", then the count, e.g. "Title - 3 files".
            updateListStatus(title + " - " + list.Count.ToString() + " files");

            return true;
        }

        /// <summary>
        /// Add array of specific files
        /// </summary>
        /// <param name="items">string[] of files with full paths</param>
        /// <param name="images">string[] of image paths</param>
        /// <param name="settings">protected settings</param>
        public void AddRange(string[] items, string[] images, ProtectedSettings settings)
        {
            int i;
            // images needs at least as many entries as items. Items that Add rejects are skipped
            // without notice.
            for (i = 0; i < items.Length; i++)
            {
                Add(items[i], images[i], settings);
            }
            return;
        }

        /// <summary>
        /// Remove items with path
        /// </summary>
        /// <param name="item">string path to remove</param>
        public void Remove(string item)
        {
            // Paths that are not listed are ignored, and no status update is sent for them.
            if (ModelListHash.Contains(item))
            {
                // This also deletes the item's preview image file.
                Remove((ReferenceListItem)ModelListHash[item]);
                ModelListHash.Remove(item);
                updateListStatus(title + " - " + list.Count.ToString() + " files");
            }
        }

        /// <summary>
        /// Called only from Remove(string), which also removes the hash entry.
        /// </summary>
        private void Remove(ReferenceListItem item)
        {
            item.DeletePreviewImage();

            // ReferenceListItem does not override Equals, so this matches the very object held in
            // the hash.
            if (list.Contains(item))
                list.Remove(item);
        }

        public void Clear()
        {
            // Both collections are emptied together, so a later Add of the same path succeeds.
            list.Clear();
            ModelListHash.Clear();
            // With no items left, the status shows only the title and no count.
            updateListStatus(title);
        }

        public List<ReferenceListItem> List
        {
            get { return list; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// One full path per line, each followed by a newline. MainForm saves this text and
        /// LoadListFromFile splits it back apart.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("");

            foreach (ReferenceListItem item in list)
            {
                sb.Append(item.Path + item.Name + Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Recomputes Protected for every item from the current settings. When selectProtected is
        /// false, protected items are unchecked. When it is true, Selected is left alone, so an
        /// item unchecked earlier stays unchecked.
        /// </summary>
        public void RefreshProtectedStatus(ProtectedSettings settings, bool selectProtected)
        {
            bool protectedBool;
            foreach (ReferenceListItem item in list)
            {
                //use protection object
                protectedBool = Functions.IsProtectedPath(item.Path + item.Name, settings);
                //update flag
                item.Protected = protectedBool;

                //only overwrite when setting changed
                if (selectProtected == false)
                    if (protectedBool== true)
                        item.Selected = false;
            }
        }

        /// <summary>
        /// Rows are built from each item's Selected value, so check box changes made in the grid
        /// must first be copied back into the items, as MainForm's SynchroniseGrid does, or they
        /// are lost.
        /// </summary>
        public void Sync(DataGridView grid, bool limit, int maxitems)
        {
            // The grid is rebuilt from scratch. When limit is set, at most maxitems rows are
            // added. A row that throws is skipped and the loop goes on.
            grid.Rows.Clear();
            if (list.Count > 0)
            {
                foreach (ReferenceListItem item in list)
                {
                    try
                    {
                        if (limit)
                        {
                            // Example: with maxitems 2 and five items, rows are added for the
                            // first two, and the loop stops before the third.
                            if (grid.Rows.Count >= maxitems)
                                break;
                        }
                        AddItemToGrid(grid, item);
                    }
                    catch { }
                }
            }
            else
            {
                // The callback runs only when the list is empty.
                toggleControlsCheck();
            }
        }

        public void AddItemToGrid(DataGridView grid, ReferenceListItem item)
        {
            // The value order must match the grid's columns: check box, type icon, name, folder,
            // drawing icon.
            grid.Rows.Add(item.Selected, item.Icon, item.Name, item.Path, item.DrawingIcon);
        }

        public void AddNewestItemToGrid(DataGridView grid)
        {
            // Needs at least one item. The last entry is the one Add appended most recently.
            AddItemToGrid(grid, list[list.Count - 1]);
        }
    }
}
