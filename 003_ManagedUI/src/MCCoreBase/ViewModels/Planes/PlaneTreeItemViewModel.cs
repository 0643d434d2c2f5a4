using System;
using Cnc.Planes.Observable;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Common;

namespace MCCoreBase.ViewModels.Planes
{
	/// <summary>
	/// A plane of the planes' tree and the properties the panel shows of it: its work offset (whether
	/// automatic or manual, and the number), origin, coordinate type, associativity and comment as its
	/// editable values, whether it is locked, its gnomon visible and its section view active, its
	/// colour as the host holds it ("#RRGGBB"), and its links: the plane it is linked to and the planes
	/// linked to it, made when first read.
	/// </summary>
	public class PlaneTreeItemViewModel : TreeItemViewModel
	{
		/// <summary>
		/// Where the host reports the plane's debugging output.
		/// </summary>
		public enum DebugLevel
		{
			None,
			Dialog,
			EventLog,
		}

		private sealed class EditableIntViewModel : EditableValueViewModel<int>
		{
			public unsafe EditableIntViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
		}

		private EditableValueViewModel<int> m_WorkOffsetType;
		private EditableValueViewModel<int> m_WorkOffset;
		private EditableDoubleViewModel m_OriginX;
		private EditableDoubleViewModel m_OriginY;
		private EditableDoubleViewModel m_OriginZ;
		private EditableValueViewModel<int> m_CoordinateType;
		private EditableBoolViewModel m_AssociativeOrigin;
		private EditableBoolViewModel m_AssociativeOrientation;
		private EditableStringViewModel m_Comment;
		private PlaneTreeItemViewModel m_LinkedParent;
		private PlaneTreeItemViewModelCollection m_LinkedChildren;

		public unsafe PlaneTreeItemViewModel(IPlaneTreeItem* pNativeItem)
			: base((IObservableModelProxy*)pNativeItem)
		{
			m_WorkOffsetType = new EditableIntViewModel(Module1.GetEditableValue(pNativeItem, "WorkOffsetType"));
			m_WorkOffset = new EditableIntViewModel(Module1.GetEditableValue(pNativeItem, "WorkOffset"));
			m_OriginX = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeItem, "OriginX"));
			m_OriginY = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeItem, "OriginY"));
			m_OriginZ = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeItem, "OriginZ"));
			m_CoordinateType = new EditableIntViewModel(Module1.GetEditableValue(pNativeItem, "CoordinateType"));
			m_AssociativeOrigin = new EditableBoolViewModel(Module1.GetEditableValue(pNativeItem, "AssociativeOrigin"));
			m_AssociativeOrientation = new EditableBoolViewModel(Module1.GetEditableValue(pNativeItem, "AssociativeOrientation"));
			m_Comment = new EditableStringViewModel(Module1.GetEditableValue(pNativeItem, "Comment"));
		}

		/// <summary>
		/// 0 automatic, 1 manual.
		/// </summary>
		public EditableValueViewModel<int> WorkOffsetType => m_WorkOffsetType;

		public EditableValueViewModel<int> WorkOffset => m_WorkOffset;

		public EditableDoubleViewModel OriginX => m_OriginX;

		public EditableDoubleViewModel OriginY => m_OriginY;

		public EditableDoubleViewModel OriginZ => m_OriginZ;

		/// <summary>
		/// 0 mill, 1 lathe radius, 2 lathe diameter.
		/// </summary>
		public EditableValueViewModel<int> CoordinateType => m_CoordinateType;

		public EditableBoolViewModel AssociativeOrigin => m_AssociativeOrigin;

		public EditableBoolViewModel AssociativeOrientation => m_AssociativeOrientation;

		public EditableStringViewModel Comment => m_Comment;

		public unsafe bool IsLocked
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsLocked");
			set => Module1.SetModelValue(RawNativeModel, "IsLocked", value);
		}

		public unsafe bool IsGnomonVisible
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsGnomonVisible");
			set => Module1.SetModelValue(RawNativeModel, "IsGnomonVisible", value);
		}

		public unsafe bool IsSectionViewActive
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsSectionViewActive");
			set => Module1.SetModelValue(RawNativeModel, "IsSectionViewActive", value);
		}

		public unsafe string Color => Module1.GetModelValue<string>(RawNativeModel, "Color");

		/// <summary>
		/// The plane this one is linked to, or null.
		/// </summary>
		public unsafe PlaneTreeItemViewModel LinkedParent
		{
			get
			{
				IPlaneTreeItem* pParent = Module1.GetModel<IPlaneTreeItem>(RawNativeModel, "LinkedParent");
				if (m_LinkedParent == null && pParent != null)
				{
					m_LinkedParent = new PlaneTreeItemViewModel(pParent);
				}
				return m_LinkedParent;
			}
		}

		/// <summary>
		/// The planes linked to this one, following the plane's.
		/// </summary>
		public unsafe PlaneTreeItemViewModelCollection LinkedChildren
		{
			get
			{
				if (m_LinkedChildren == null)
				{
					m_LinkedChildren = new PlaneTreeItemViewModelCollection(Module1.GetModel<IObservableModelProxy>(RawNativeModel, "LinkedChildren"));
				}
				return m_LinkedChildren;
			}
		}

		/// <summary>
		/// A new link is read again when next asked for.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName)
		{
			if (propertyName == "LinkedParent" && m_LinkedParent != null)
			{
				m_LinkedParent.Dispose();
				m_LinkedParent = null;
			}
			base.RaisePropertyChanged(propertyName);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (IDisposable value in new IDisposable[] { m_WorkOffsetType, m_WorkOffset, m_OriginX, m_OriginY, m_OriginZ, m_CoordinateType, m_AssociativeOrigin, m_AssociativeOrientation, m_Comment, m_LinkedParent, m_LinkedChildren })
				{
					value?.Dispose();
				}
				m_WorkOffsetType = m_WorkOffset = m_CoordinateType = null;
				m_OriginX = m_OriginY = m_OriginZ = null;
				m_AssociativeOrigin = m_AssociativeOrientation = null;
				m_Comment = null;
				m_LinkedParent = null;
				m_LinkedChildren = null;
			}
			base.Dispose(disposing);
		}
	}
}
