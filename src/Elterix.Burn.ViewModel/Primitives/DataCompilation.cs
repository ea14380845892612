using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Controls;


namespace Ellemex.Framework.Burn.ViewModel
{
	/// <summary>
	/// RenameCommand reads First as the current name and Second as the new name.
	/// </summary>
	public class FilenamePair
	{
		public FilenamePair(string First_, string Second_)
		{
			First = First_;
			Second = Second_;
		}

		public string First { get; set; }
		public string Second { get; set; }
	};

	/// <summary>
	/// Edits a data compilation one folder at a time. CurrentFolder and CurrentFolderContent follow
	/// navigation, and VolumeLabel edits are written to the model.
	/// </summary>
	public class DataCompilationVM : DependencyObject
	{
		/// <summary>
		/// Link to the underlying data compilation
		/// </summary>
		public IDataCompilation DataCompilation { get; private set; }

		/// <summary>
		/// Create a DataCompilationVM using a given data compilation
		/// </summary>
		/// <param name="dataCompilation"></param>
		public DataCompilationVM( IDataCompilation dataCompilation )
		{
			DataCompilation = dataCompilation;
			// Default image path until BrowseImage picks another one.
			ImagePath = "c:\\temp\\image.nrg";

			// commands to interact with the DataCompilation model
			NewFolder = new NewFolderCommand( this );
			// LevelUp must exist before EnterFolder below, which casts it to LevelUpCommand to
			// refresh its state.
			LevelUp = new LevelUpCommand( this );
			Add = new AddCommand( this );
			Rename = new RenameCommand( this );
			Delete = new DeleteCommand( this );
			BrowseImage = new BrowseImageCommand( this );
			Win32FileDialogAdd = new Win32FileDialogAddCommand( this );
			// Created after Delete, because its constructor subscribes to
			// Delete.CanExecuteChanged.
			DeleteSelection = new DeleteSelectionCommand( this );

			// go to root
			EnterFolder( DataCompilation.Tree.RootNode );

			// show the model's label before edits are written back to it
			VolumeLabel = DataCompilation.VolumeLabel;

			// connect model VolumeLabel to our VolumeLabelProperty so changes are notified to VolumeLabel as well
			var dpd = DependencyPropertyDescriptor.FromProperty( VolumeLabelProperty, typeof( DataCompilationVM ) );
			// Registered after the initial copy, so loading the label does not write it straight
			// back to the model. Later changes flow from this property to the model only.
			dpd.AddValueChanged( this, VolumeLabelChanged );
		}

		/// <summary>
		/// Called when the bound VolumeLabel proeprty changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VolumeLabelChanged( object sender, EventArgs e )
		{
			if( sender == null )
			{
				return;
			}

			// sender is this view model, the only object the listener was added for.
			var vm = sender as DataCompilationVM;
			vm.DataCompilation.VolumeLabel = VolumeLabel;
		}
		#region Parent Link generation

		/// <summary>
		/// Contains a folder node that can not be truely in the tree but contains the path of the parant for naviagting using <code>EnterFolder</code>.
		/// </summary>
		private class ParentLinkNode : VXSFolderNode
		{
			/// <summary>
			/// The ".." entry shown at the top of a folder listing. It refuses renames and new
			/// folders and has no parent or children. EnterFolder recognises it by type and moves
			/// to the real parent.
			/// </summary>
			public ParentLinkNode( VXSFolderNode node )
			{
				Name = "..";
			}

			public override VXSLabelError Rename( string newName )
			{
				return VXSLabelError.labelIllegal;
			}

			public override string Path
			{
				get { return ""; }
			}

			public override string SourcePath
			{
				get { return ""; }
			}

			public override VXSLabelError AddNewFolder( string newLabel, DirectoryFillMode fillMode )
			{
				return VXSLabelError.labelIllegal;
			}

			public override VXSFolderNode Parent
			{
				get { return null; }
			}

			public override void Detach()
			{
				// Nothing to do
			}

			public override VXSNodeList SubNodes
			{
				get { return null; }
			}

			public override void SubscribeView()
			{
			}

			public override void UnsubscribeView()
			{
			}

			public override void AddRecursive( IEnumerable<string> paths, DirectoryFillMode fillMode )
			{
			}
		};


		/// <summary>
		/// Creates a folder node that can not be truely in the tree and only contains the parent link path for navigation.
		/// </summary>
		/// <param name="folder">the folder which the created parent link points to.</param>
		/// <returns></returns>
		private static VXSFolderNode CreateParentLink( VXSFolderNode folder )
		{
			// The root gets no ".." entry.
			if( folder.Parent == null )
			{
				return null;
			}

			return new ParentLinkNode( folder.Parent );
		}
		#endregion

		/// <summary>
		/// Change directory to the specified node
		/// </summary>
		/// <param name="newCurrentFolder"></param>
		public void EnterFolder( VXSFolderNode newCurrentFolder )
		{
			// A ".." entry is resolved against CurrentFolder, not against the link itself. At the
			// root it does nothing.
			if( newCurrentFolder is ParentLinkNode )
			{
				if( CurrentFolder.Parent != null )
				{
					newCurrentFolder = CurrentFolder.Parent;
				}
				else
				{
					return;
				}
			}

			// Every folder from the root to CurrentFolder is subscribed and, below the root, holds
			// one ".." entry at index 0. Going up removes only the entry of the folder being left,
			// since the parent kept its own.
			if( ( CurrentFolder != null ) && ( newCurrentFolder == CurrentFolder.Parent ) )
			{
				CurrentFolder.SubNodes.Remove( CurrentFolder.SubNodes.OfType<ParentLinkNode>().FirstOrDefault() ); // re-entering inserts a new one
				CurrentFolder.UnsubscribeView();
			}
			else
			{
				// Any target other than the parent is treated as a child being entered.
				newCurrentFolder.SubscribeView();
				VXSFolderNode parentLink = CreateParentLink( newCurrentFolder );
				if( parentLink != null )
				{
					newCurrentFolder.SubNodes.Insert( 0, parentLink );
				}
			}
			CurrentFolder = newCurrentFolder;
			CurrentFolderPath = CurrentFolder.Path;

			// The listing is the folder's own SubNodes, so it includes the ".." entry and reflects
			// later adds and deletes.
			CurrentFolderContent = CurrentFolder.SubNodes;

			// IsLevelUp is set before CanExecuteChanged fires, so LevelUp's CanExecute reads the
			// new value.
			IsLevelUp = ( CurrentFolder.Parent != null );
			( (LevelUpCommand)LevelUp ).FireExecuteChanged();
		}

		#region DependencyProperties


		/// <summary>
		/// Gets or sets the volume label of the compilation.
		/// </summary>
		public static readonly DependencyProperty VolumeLabelProperty =
			DependencyProperty.Register( "VolumeLabel",
										typeof( string ),
										typeof( DataCompilationVM ) );

		/// <summary>
		/// Gets or sets the volume label of the compilation.
		/// </summary>
		public string VolumeLabel
		{
			get
			{
				return (string)GetValue( VolumeLabelProperty );
			}
			set
			{
				SetValue( VolumeLabelProperty, value );
			}
		}


		/// <summary>
		/// Gets or sets the current folder in tree fo the compilation we are editing.
		/// </summary>
		public static readonly DependencyProperty CurrentFolderProperty =
			DependencyProperty.Register( "CurrentFolder",
										typeof( VXSFolderNode ),
										typeof( DataCompilationVM ) );

		/// <summary>
		/// Gets or sets the current folder in tree fo the compilation we are editing.
		/// </summary>
		public VXSFolderNode CurrentFolder
		{
			get
			{
				return (VXSFolderNode)GetValue( CurrentFolderProperty );
			}
			set
			{
				SetValue( CurrentFolderProperty, value );
			}
		}


		/// <summary>
		/// Path indicator of Property CurrentFolder
		/// </summary>
		public static readonly DependencyProperty CurrentFolderPathProperty =
			DependencyProperty.Register( "CurrentFolderPath",
										typeof( string ),
										typeof( DataCompilationVM ) );

		/// <summary>
		/// Path of the current folder
		/// </summary>
		public string CurrentFolderPath
		{
			get
			{
				return (string)GetValue( CurrentFolderPathProperty );
			}
			set
			{
				SetValue( CurrentFolderPathProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the content of the current folder.
		/// </summary>
		public static readonly DependencyProperty CurrentFolderContentProperty =
			DependencyProperty.Register( "CurrentFolderContent",
										typeof( ObservableCollection<VXSNode> ),
										typeof( DataCompilationVM ) );

		/// <summary>
		/// Gets or sets the content of the current folder.
		/// </summary>
		public ObservableCollection<VXSNode> CurrentFolderContent
		{
			get
			{
				return (ObservableCollection<VXSNode>)GetValue( CurrentFolderContentProperty );
			}
			set
			{
				SetValue( CurrentFolderContentProperty, value );
			}
		}
		#endregion

		#region NewFolder
		private class NewFolderCommand : ICommand
		{
			private DataCompilationVM _vm;

			public NewFolderCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter">
			///	Filename
			/// </param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true; //for the view, always show the command, do existing folders check on add new folder
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;

			#endregion

			public void Execute( object parameter )
			{
				// Name collisions are left to FillAutoRename.
				string folder = "new folder";
				_vm.CurrentFolder.AddNewFolder( folder, DirectoryFillMode.FillAutoRename );
			}
		}
		/// <summary>
		/// Gets or sets the NewFolder command. Bind button to this for easier use.
		/// </summary>
		public ICommand NewFolder { get; protected set; }

		#endregion //NewFolder

		#region LevelUp

		private class LevelUpCommand : ICommand
		{
			private DataCompilationVM _vm;
			public LevelUpCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter"></param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				// Refreshed only when EnterFolder calls FireExecuteChanged.
				return _vm.IsLevelUp;
			}

			public event EventHandler CanExecuteChanged;

			public void FireExecuteChanged()
			{
				if( CanExecuteChanged != null )
				{
					CanExecuteChanged( this, new EventArgs() );
				}
			}
			#region ICommand Members

			public void Execute( object parameter )
			{
				_vm.GoLevelUp();
			}
			#endregion
		}

		/// <summary>
		/// Does nothing at the root or before a folder is set.
		/// </summary>
		public void GoLevelUp()
		{
			if( CurrentFolder != null && CurrentFolder.Parent != null )
			{
				EnterFolder( CurrentFolder.Parent );
			}
		}

		/// <summary>
		/// Gets or sets the LevelUp command. Bind button to this for easier use.
		/// </summary>
		public ICommand LevelUp { get; protected set; }

		/// <summary>
		/// Gets or sets whether or not level up command works. Bind button to this for easier use.
		/// </summary>
		public static readonly DependencyProperty IsLevelUpProperty =
			DependencyProperty.Register( "IsLevelUp",
										typeof( bool ),
										typeof( DataCompilationVM ),
										new UIPropertyMetadata( false ) );

		/// <summary>
		/// Gets or sets whether or not level up command works
		/// </summary>
		public bool IsLevelUp
		{
			get
			{
				return (bool)GetValue( IsLevelUpProperty );
			}
			set
			{
				SetValue( IsLevelUpProperty, value );
			}
		}
		#endregion

		#region Add
		private class AddCommand : ICommand
		{
			private DataCompilationVM _vm;
			public AddCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter">
			///	Collection of files and folders to be added
			/// </param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true; //for the view, always show the command, do existing folders check on add new folder
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;

			#endregion

			/// <summary>
			/// The parameter must be an IEnumerable&lt;string&gt; of paths, or the cast throws.
			/// </summary>
			public void Execute( object parameter )
			{
				//try to add the new folder
				_vm.AddFiles( (IEnumerable<string>)parameter );
			}
		}

		/// <summary>
		/// Gets or sets the Add command. Bind button to this for easier use.
		/// </summary>
		public ICommand Add { get; protected set; }
		#endregion //Add

		#region Delete
		private class DeleteCommand : ICommand
		{
			private DataCompilationVM _vm;
			public DeleteCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter"></param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true;
			}

			public event EventHandler CanExecuteChanged;

			public void Execute( object parameter )
			{
				// The parameter must be an IEnumerable<VXSNode>. Each node detaches itself, and an
				// empty sequence does nothing.
				IEnumerable<VXSNode> nodes = (IEnumerable<VXSNode>)parameter;
				foreach( VXSNode node in nodes )
				{
					node.Detach();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Delete command. Bind button to this for easier use.
		/// </summary>
		public ICommand Delete { get; protected set; }
		#endregion

		#region Rename
		private class RenameCommand : ICommand
		{
			private DataCompilationVM _vm;

			public RenameCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter">
			///	Filename
			/// </param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true; //for the view, always show the command, do existing folders check on add new folder
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;

			#endregion

			public void Execute( object parameter )
			{
				// Any parameter other than a FilenamePair throws InvalidCastException.
				FilenamePair files = (FilenamePair)parameter;
				_vm.DoRename( files.First, files.Second );
			}
		}

		/// <summary>
		/// Renames only the first child whose name equals from, compared case-sensitively. A
		/// missing match or a rejected name ends silently, and renaming ".." is refused by
		/// ParentLinkNode.
		/// </summary>
		internal void DoRename( string from, string to )
		{
			foreach( VXSNode node in CurrentFolder.SubNodes )
			{
				if( node.Name == from )
				{
					if( node.Rename( to ) != VXSLabelError.labelOK )
					{
						return;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Rename command. Bind button to this for easier use.
		/// </summary>
		public ICommand Rename { get; protected set; }
		#endregion

		#region BrowseImage
		private class BrowseImageCommand : ICommand
		{
			private DataCompilationVM _vm;

			public BrowseImageCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter">
			///	Image file path to be browsed for
			/// </param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true; //for the view, always show the command, do existing folders check on add new folder
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;
			#endregion

			/// <summary>
			/// Only chooses the path. ImagePath changes only when the dialog returns true, and
			/// nothing is written here.
			/// </summary>
			public void Execute( object parameter )
			{
				// Configure save file dialog box
				Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
				dlg.FileName = _vm.ImagePath;
				dlg.DefaultExt = ".nrg";
				dlg.Filter = "Ellemex image files (.nrg)|*.nrg";
				bool? result = dlg.ShowDialog();

				// Process save file dialog box results
				if( result == true )
				{
					_vm.ImagePath = dlg.FileName;
				}
			}
		}

		/// <summary>
		/// Gets or sets the BrowseImage command. Bind button to this for easier use.
		/// </summary>
		public ICommand BrowseImage { get; protected set; }

		/// <summary>
		/// Gets or sets the path of the image file.
		/// </summary>
		public static readonly DependencyProperty ImagePathProperty =
			DependencyProperty.Register( "ImagePath",
										typeof( string ),
										typeof( DataCompilationVM ) );

		/// <summary>
		/// Gets or sets the path of the image file.
		/// </summary>
		public string ImagePath
		{
			get
			{
				return (string)GetValue( ImagePathProperty );
			}
			set
			{
				SetValue( ImagePathProperty, value );
			}
		}


		/// <summary>
		/// Gets or sets whether image option will be used.
		/// </summary>
		public static readonly DependencyProperty IsImageProperty =
			DependencyProperty.Register( "IsImage",
										typeof( bool ),
										typeof( DataCompilationVM ),
										new UIPropertyMetadata( false ) );

		/// <summary>
		/// Gets or image use option.
		/// </summary>
		public bool IsImage
		{
			get
			{
				return (bool)GetValue( IsImageProperty );
			}
			set
			{
				SetValue( IsImageProperty, value );
			}
		}
		#endregion

		#region Win32FileDialogAdd
		private class Win32FileDialogAddCommand : ICommand
		{
			private DataCompilationVM _vm;

			public Win32FileDialogAddCommand( DataCompilationVM vm )
			{
				_vm = vm;
			}

			/// <summary>
			/// Whether or not the command can execute.
			/// </summary>
			/// <param name="parameter">
			///	Image file path to be browsed for
			/// </param>
			/// <returns></returns>
			public bool CanExecute( object parameter )
			{
				return true; //for the view, always show the command, do existing folders check on add new folder
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;
			#endregion

			public void Execute( object parameter )
			{
				// Configure open file dialog box
				Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
				dlg.DefaultExt = "*.*"; // Default file extension
				dlg.Filter = "All files (*.*)|*.*"; // Filter files by extension
				// AddFiles receives the full paths of all selected files.
				dlg.Multiselect = true; // Allow multiple files being selected

				// Show open file dialog box
				bool? result = dlg.ShowDialog();

				// Process open file dialog box results
				if( result == true )
				{
					// Select all added files as path strings for compilation
					_vm.AddFiles( dlg.FileNames );
				}
			}
		}

		/// <summary>
		/// Gets or sets the Win32FileDialogAdd command. Bind button to this for easier use.
		/// </summary>
		public ICommand Win32FileDialogAdd { get; protected set; }
		#endregion

		#region DeleteSelection
		private class DeleteSelectionCommand : ICommand
		{
			private DataCompilationVM _vm;

			public DeleteSelectionCommand( DataCompilationVM vm )
			{
				_vm = vm;

				// register internal handler for changed on Delete to call Execute with a valid parameter
				_vm.Delete.CanExecuteChanged +=
					( sender, e ) =>
					{
						FireExecuteChanged();
					};
			}

			public void FireExecuteChanged()
			{
				if( CanExecuteChanged != null )
				{
					CanExecuteChanged( this, new EventArgs() );
				}
			}

			public bool CanExecute( object parameter )
			{
				IEnumerable<VXSNode> nodes = _vm.SelectedNodes;

				// Enablement depends on the current selection, not on the command parameter; an
				// empty selection disables the command.
				return ( nodes.Any() && ( _vm.Delete.CanExecute( nodes ) ) );
			}
			#region ICommand Members

			public event EventHandler CanExecuteChanged;

			#endregion

			/// <summary>
			/// Execute Delete iff it can execute!
			/// </summary>
			/// <param name="parameter"></param>
			public void Execute( object parameter )
			{
				// Checked again here because Execute can be invoked without a prior CanExecute
				// query.
				if( CanExecute( parameter ) == false )
				{
					return;
				}
				IEnumerable<VXSNode> nodes = _vm.SelectedNodes;
				_vm.Delete.Execute( nodes );
			}
		}

		/// <summary>
		/// Create a collection of selected nodes from the collection of selected items,
		/// each of which is expected to be a <code>VXSNode</code>.
		/// </summary>
		public IEnumerable<VXSNode> SelectedNodes
		{
			get
			{
				// A null selection yields an empty list, which disables DeleteSelection.
				if( SelectedItems == null )
				{
					return new List<VXSNode>();
				}
				// A fresh list, so detaching nodes while iterating it cannot disturb enumeration
				// if the selection changes.
				var nodes = new List<VXSNode>( SelectedItems.Count );
				// Every selected item must be a VXSNode, or the cast in foreach throws
				// InvalidCastException.
				foreach( VXSNode node in SelectedItems )
				{
					nodes.Add( node );
				}
				return nodes;
			}
		}

		/// <summary>
		/// Convenientely Call <code>Add</code> passing the collection of paths to 
		/// <code>AddRecursive</code> of <code>CurrentFolder</code>.
		/// </summary>
		/// <param name="paths">collection of paths to add</param>
		public void AddFiles( IEnumerable<string> paths )
		{
			// Requires CurrentFolder, which the constructor sets. Name collisions are left to
			// FillAutoRename.
			CurrentFolder.AddRecursive( paths, DirectoryFillMode.FillAutoRename );
		}

		/// <summary>
		/// Gets or sets the property containing a collection of all selected
		/// items in a ListBoxView instance.
		/// <code>SelectedNodes</code> delivers a collection of <code>VXSNode</code>s
		/// from this collection assuming each item in <code>SelectedItems</code> is
		/// a <code>VXSNode</code> instance.
		/// <remarks>Binding support is preliminary since the collection object cannot
		/// be changed and will use <code>SelectionChanges</code>.</remarks>
		/// </summary>
		public IList SelectedItems { get; set; }

		/// <summary>
		/// Call <code>CanExecuteChanged</code> on <code>DeleteSelection</code>
		/// because this command depends on the current selection.
		/// </summary>
		/// <param name="sender">ignored</param>
		/// <param name="e">ignored</param>
		public void OnSelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			( (DeleteSelectionCommand)DeleteSelection ).FireExecuteChanged();
		}

		/// <summary>
		/// Gets or sets the DeleteSelection command. Bind button to this for easier use.
		/// </summary>
		public ICommand DeleteSelection { get; protected set; }
		#endregion
	} //DataCompilationVM
} //Ellemex.Framework.Burn.ViewModel
