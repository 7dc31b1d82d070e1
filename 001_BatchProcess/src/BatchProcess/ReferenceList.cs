using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BatchProcess
{
    /// <summary>
    /// This class stores the list of files subject for batch processing.
    /// </summary>
    public class ReferenceList
    {
        public delegate void UpdateListStatus(string s);
        public delegate void ToggleControlsCheck(global::System.Windows.Forms.Control.ControlCollection controls, bool defaults);
        public UpdateListStatus updateListStatus = NoUpdateListStatus;
        public ToggleControlsCheck toggleControlsCheck = NoToggleControlsCheck;

        public ReferenceList()
        {
        }

        public ReferenceList(UpdateListStatus u, ToggleControlsCheck t)
        {
            updateListStatus = u;
            toggleControlsCheck = t;
        }

        public void RefreshProtectedStatus(ProtectedRegistry protect, bool isProtected)
        {
            foreach (ReferenceListItem item in ModelListHash.Values)
            {
                item.IsProtected = Functions.IsProtectedType(item.Name, protect);
            }
            if (isProtected)
            {
                Selected();
            }
        }

        public void Selected()
        {
            foreach (ReferenceListItem item in ModelListHash.Values)
            {
                item.Selected = item.IsProtected;
            }
        }

        //===============================================================
        private ArrayList mModelList = new ArrayList();
        private Hashtable mModelListHash = new Hashtable();
        public ArrayList List { get { return mModelList; } }
        public Hashtable ModelListHash { get { return mModelListHash; } }
        public int Count { get { return this.List.Count; } }

        /// <summary>
        /// This method updates the UI window with the current Reference List
        /// </summary>
        public void Sync(DataGridView datagridview, bool limitModels, int maxModels)
        {
            for (int i = 0; i < datagridview.Columns.Count; ++i)
            {
                var col = datagridview.Columns[i];
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            try
            {
                datagridview.SuspendLayout();
                datagridview.ClearSelection();
                datagridview.SelectionMode = DataGridViewSelectionMode.CellSelect;
                datagridview.Rows.Clear();
                int count = 0;
                foreach (ReferenceListItem model in ModelListHash.Values)
                {
                    count++;
                    datagridview.Rows.Add(new object[] { 
				                          model.Selected,
			                              model.Image,
			                              model.Name,
			                              model.Path,
			                              model.DrawingImage
		                              }
		                          );
                    model.Sheets = 0;
                    model.Revisions = 0;
                    foreach (ReferenceListItem subfile in model.SubFiles)
                    {
                        model.Sheets += subfile.Sheets;
                        model.Revisions = (subfile.Revisions > model.Revisions ? subfile.Revisions : model.Revisions);
                    }

                    datagridview.Rows[datagridview.RowCount - 1].Cells["Selected"].ValueType = typeof(bool);
                    if (limitModels)
                    {
                        if (count >= maxModels)
                        {
                            break;
                        }
                    }
                }
                ComposeStatusMessage();
                datagridview.ResumeLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method removes a specified file from the Reference List
        /// </summary>
        public void Remove(string s)
        {
            SyncModelListHash();
            if (ModelListHash.Contains(s))
            {
                ModelListHash.Remove(s);
            }
            ComposeStatusMessage();
        }

        /// <summary>
        /// This method adds a new file to the Reference List
        /// </summary>
        public void Add(string s, Image i, ProtectedRegistry protect)
        {
            if (ModelListHash.Contains(s.ToLower()))
            {
                return;
            }
            ReferenceListItem model = new ReferenceListItem(s.ToLower());
            model.UpdateImage(i);
            model.IsProtected = Functions.IsProtectedType(model.Name, protect);
            List.Add(model);
            ModelListHash[model.Path + model.Name] = model;
            ComposeStatusMessage();
        }

        public void Clear()
        {
            mModelList.Clear();
            mModelListHash.Clear();
            updateListStatus(GetStatusMessage());
        }

        //===============================================================
        private static void NoUpdateListStatus(string s)
        {
        }

        private static void NoToggleControlsCheck(global::System.Windows.Forms.Control.ControlCollection controls, bool defaults)
        {
        }

        private void ComposeStatusMessage()
        {
            updateListStatus(GetStatusMessage());
        }

        private string GetStatusMessage()
        {
            return string.Format("Model count: {0} models", Count);
        }

        private void SyncModelListHash()
        {
            mModelListHash = new Hashtable();
            foreach (ReferenceListItem item in List)
            {
                mModelListHash[item.GetFullPath()] = item;
            }
        }

        public override string ToString()
        {
            ArrayList list = new ArrayList();
            foreach (ReferenceListItem item in List)
            {
                list.Add(item.ToString());
            }
            return string.Join(System.Environment.NewLine, (string[])list.ToArray(typeof(string)));
        }
    }
}
