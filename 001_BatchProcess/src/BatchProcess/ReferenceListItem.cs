using System.Collections;
using System.Drawing;

namespace BatchProcess
{
	/// <summary>
	/// This class stores an individual file subject for referencing.
	/// </summary>
	public class ReferenceListItem
	{
		public delegate void UpdateListStatus(string s);
		public UpdateListStatus updateListStatus = NoUpdateListStatus;
		
		//===============================================================
		private ArrayList mSubFiles;
		private string mName;
		private string mPath;
		private bool mExpanded;
		private Image mImage;
		private Image mDrawingImage;
		private bool mSelected;
		private long mSheets;
		private long mRevisions;
		private bool mIsProtected;
		
		public ArrayList SubFiles { get { return mSubFiles; } set { mSubFiles = value; } }
		public string Name { get { return mName; } set { mName = value; } }
		public string Path { get { return mPath; } set { mPath = value; } }
		public bool Expanded { get { return mExpanded; } set { mExpanded = value; } }
		public Image Image { get { return mImage; } set { mImage = value; } }
		public Image DrawingImage { get { return mDrawingImage; } set { mDrawingImage = value; } }
		public bool Selected { get { return mSelected; } set { mSelected = value; } }
		public long Sheets { get { return mSheets; } set { mSheets = value; } }
		public long Revisions { get { return mRevisions; } set { mRevisions = value; } }
		public bool IsProtected { get { return mIsProtected; } set { mIsProtected = value; } }
		/// <summary>
		/// This method initialises a Reference List Item using the file and folder name
		/// </summary>
		public ReferenceListItem(string sFile) : this("",sFile) {}
		
		/// <summary>
		/// This method initialises a Reference List Item using the file and folder name
		/// </summary>
		public ReferenceListItem(string sFolder, string sFile) : this(sFolder, sFile, false) {}
		
		/// <summary>
		/// This method initialises a Reference List Item using the file and folder name
		/// </summary>
		public ReferenceListItem(string sFolder, string sFile, bool booSelected)
		{
			mName = System.IO.Path.GetFileName(sFile);
			mPath = sFolder + System.IO.Path.GetDirectoryName(sFile) + "\\";
			mExpanded = false;
			mSelected = booSelected;
			mSubFiles = new ArrayList();
			mSheets = 0;
			mRevisions = 0;
			mIsProtected = false;
		}
		
		private static void NoUpdateListStatus(string s)
		{
		}
		
		/// <summary>
		/// This method returns the file and folder name as one composite string
		/// </summary>
		public string GetFullPath()
		{
			return mPath + mName;
		}
		
		/// <summary>
		/// This method returns the file and folder name as one composite string
		/// </summary>
		public string FileName(string target)
		{
			if (target == "")
			{
				return Name;
			}
			else
			{
				if (Functions.GetExtension(target) == Functions.GetExtension(Name))
				{
					return target;
				}
				else
				{
					return Functions.SetExtension(target, Functions.GetExtension(Name));
				}
			}
		}
		
		/// <summary>
		/// This method adds a sub file to the item
		/// </summary>
		public void Add(string s)
		{
			foreach (ReferenceListItem model in mSubFiles)
			{
				if (s == model.GetFullPath())
				{
					return;
				}
			}
			
			mSubFiles.Add(new ReferenceListItem(s));
		}
		
		public void Count(string s)
		{
			if ((s.ToLower().IndexOf(".sldasm") != -1) || (s.ToLower().IndexOf(".slddrw") != -1))
			{
				Revisions = Functions.GetRevisions(s);
				Sheets = (Revisions != 0 ? Sheets + 1 : 0);
			}
			else if (s.ToLower().IndexOf(".sldprt") != -1)
			{
				Sheets++;
			}
		}
		
		/// <summary>
		/// This method updates the thumbnail image with the appropriate icon depending on filetype
		/// </summary>
		public void UpdateIcon()
		{
			switch (Functions.GetExtension(Name))
			{
					case Functions.SWExtensions.Part:
					Image = Properties.Resources.part;
					break;
					case Functions.SWExtensions.Assembly:
					Image = Properties.Resources.assembly;
					break;
					case Functions.SWExtensions.Drawing:
					Image = Properties.Resources.drawing;
					break;
					default:
					Image = Properties.Resources.none;
					break;
			}
		}
		
		public void UpdateDrawingIcon()
		{
			bool modelExists = new System.IO.FileInfo(Path+Name).Exists;
			bool anyDrawings = false;
			foreach (ReferenceListItem subfile in SubFiles)
			{
				if (Functions.GetExtension(subfile.Name) == Functions.SWExtensions.Drawing)
				{
					anyDrawings = true;
					break;
				}
			}
			if (Name.ToLower().IndexOf(".sldprt") != -1)
			{
				DrawingImage = Properties.Resources.drw_none;
			}
			else if (modelExists && !anyDrawings)
			{
				DrawingImage = Properties.Resources.drw_missing;
			}
			else if (modelExists && anyDrawings)
			{
				DrawingImage = Properties.Resources.drw_has;
			}
			else
			{
				DrawingImage = Properties.Resources.drw_missing;
			}
		}
		
		/// <summary>
		/// This method updates the image if is not empty, otherwise it loads the default icons
		/// </summary>
		public void UpdateImage(Image i)
		{
			if (i == null)
			{
				UpdateIcon();
			}
			else
			{
				Image = i;
			}
		}
		
		public override string ToString()
		{
			return GetFullPath();
		}
	}
}
