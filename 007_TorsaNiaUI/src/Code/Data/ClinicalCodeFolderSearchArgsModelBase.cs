/*
 * Carries search arguments for clinical code folders: a search type and a list of division ids.
 * Each property raises OnPropertyChanged only when its value is replaced by a different one.
 */
using System.ComponentModel;

using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    public class ClinicalCodeFolderSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Non-nullable, so it starts at the enum's zero value; assigning that same value first
        /// raises no change.
        /// </summary>
        private ClinicalCodeSearchType _searchType;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Code Type")]        
        public virtual ClinicalCodeSearchType SearchType
        {
            get { return _searchType; }
            set
            {
                if (value == _searchType)
                {
                    return;
                }

                _searchType = value;
                OnPropertyChanged(value, nameof(SearchType));
            }
        }

        private List<int> _divisionIds = new List<int>();

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Ids", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Division Ids")]        
        public virtual List<int> DivisionIds
        {
            get { return _divisionIds; }
            set
            {
                // List == compares references, so assigning a new list with the same ids still
                // raises a notification, while Add or Remove on the current list changes it
                // without one.
                if (value == _divisionIds)
                {
                    return;
                }

                _divisionIds = value;
                OnPropertyChanged(value, nameof(DivisionIds));
            }
        }
    }
}
