using System;

namespace App
{
	/// <summary>
	/// Interface ids of the COM and DirectShow objects ShellNative and the forms call, with the
	/// values of the Windows SDK.
	/// </summary>
	internal static class ComInterface
	{
		/// <summary>IID_IBaseFilter.</summary>
		internal static readonly Guid BaseFilter = new Guid("56a86895-0ad4-11ce-b03a-0020af0ba770");

		/// <summary>IID_IPin.</summary>
		internal static readonly Guid Pin = new Guid("56a86891-0ad4-11ce-b03a-0020af0ba770");

		/// <summary>IID_IGraphBuilder.</summary>
		internal static readonly Guid GraphBuilder = new Guid("56a868a9-0ad4-11ce-b03a-0020af0ba770");

		/// <summary>IID_IFileSourceFilter.</summary>
		internal static readonly Guid FileSourceFilter = new Guid("56a868a6-0ad4-11ce-b03a-0020af0ba770");

		/// <summary>IID_IFilterMapper2.</summary>
		internal static readonly Guid FilterMapper2 = new Guid("b79bb0b0-33c1-11d1-abe1-00a0c905f375");

		/// <summary>IID_ICreateDevEnum.</summary>
		internal static readonly Guid CreateDevEnum = new Guid("29840822-5b84-11d0-bd3b-00a0c911ce86");

		/// <summary>IID_IDMOWrapperFilter.</summary>
		internal static readonly Guid DmoWrapperFilter = new Guid("52d6f586-9f0f-4824-8fc8-e32ca04930c2");

		/// <summary>IID_IKsPropertySet.</summary>
		internal static readonly Guid KsPropertySet = new Guid("31efac30-515c-11d0-a9aa-00aa0061be93");

		/// <summary>IID_ISpecifyPropertyPages.</summary>
		internal static readonly Guid SpecifyPropertyPages = new Guid("b196b28b-bab4-101a-b69c-00aa00341d07");

		/// <summary>IID_IPropertyBag.</summary>
		internal static readonly Guid PropertyBag = new Guid("55272a00-42cb-11ce-8135-00aa004bb851");

		/// <summary>IID_IPersistStream.</summary>
		internal static readonly Guid PersistStream = new Guid("00000109-0000-0000-c000-000000000046");

		/// <summary>IID_IClassFactory.</summary>
		internal static readonly Guid ClassFactory = new Guid("00000001-0000-0000-c000-000000000046");
	}
}
