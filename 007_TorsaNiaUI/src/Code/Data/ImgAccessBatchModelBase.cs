namespace TorsaNia.UI.Code.Data
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Img Access Batch entity.
	/// </summary>
	public class ImgAccessBatchModelBase : ModelBase		
	{
		#region Private Fields
		/// <summary>
		/// The list starts empty rather than null, so callers can add type ids without creating one
		/// first.
		/// </summary>
		List<int> _typeIds=new List<int>();
		private int _roleId;
		#endregion

		#region Public Properties
			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="User Id",Description="",Hint="",ParentTable="")]
			[DisplayName("User Id")]
			public virtual int RoleId
			{
				get
				{
					return _roleId;
				}
				set
				{
							
					if ( value == _roleId )
					{
						return;
					}
						
					_roleId = value;
					OnPropertyChanged( value, "RoleId" );
						
				}
			}

			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Type Ids",Description="",Hint="",ParentTable="")]
			[DisplayName("Type Ids")]
			public virtual List<int> TypeIds
			{
				get
				{
					return _typeIds;
				}
				set
				{
							
					// This compares list references, not contents; assigning a different list with
					// the same ids still raises a change, and adding to the current list raises
					// none.
					if ( value == _typeIds )
					{
						return;
					}
						
					_typeIds = value;
					OnPropertyChanged( value, "TypeIds" );
						
				}
			}


			/// End Region - Entity Properties
		#endregion
		
		#region Constructors
			/// <summary>
			///     Represents a data model with all properties of the database table and additional custom code properties of the
			///     Img Access Batch entity.
			/// </summary>
			public ImgAccessBatchModelBase(  )
			{
			}

		#endregion
	}
}
