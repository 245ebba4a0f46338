/*
 * Three search-progress states: nothing searched yet, a search running, or a search finished; the
 * default value is NotSearched.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Preferences;

namespace TorsaNia.UI.Code.BaseComponent
{
	 public enum SearchState
	{
		NotSearched,
		Searching,
		Searched
	}
}
