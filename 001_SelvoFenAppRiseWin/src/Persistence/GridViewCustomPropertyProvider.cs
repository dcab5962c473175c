/*
 * Tells the Telerik persistence service which parts of a RadGridView to save and restore: its
 * columns and its group descriptors, each as one custom property. On save, ProvideValue copies
 * each into a list of proxies. On restore, the grouping must be emptied by InitializeObject before
 * RestoreValue writes the proxies back onto the matching columns and re-adds one group descriptor
 * per proxy. A context that is not a RadGridView gives null and restores nothing.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Persistence.Services;

namespace SelvoFen.App.Rise.Win.Persistence;

using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// What GridViewPersistence saves and restores of a RadGridView (registered for the type by
/// BaseCrudPage): the columns' order and width, and the grouping, through the proxies of
/// GridViewPersistence.cs. A column is found again by its UniqueName.
/// </summary>
public class GridViewCustomPropertyProvider : ICustomPropertyProvider
{
	public CustomPropertyInfo[] GetCustomProperties()
	{
		return new CustomPropertyInfo[]
		{
			new CustomPropertyInfo("Columns", typeof(List<ColumnProxy>)),
			new CustomPropertyInfo("GroupDescriptors", typeof(List<GroupDescriptorProxy>)),
		};
	}

	/// <summary>
	/// RestoreValue only adds group descriptors, so clearing here keeps the restored grouping from
	/// piling onto the grid's current one.
	/// </summary>
	public void InitializeObject(object context)
	{
		if (context is RadGridView gridView)
		{
			gridView.GroupDescriptors.Clear();
		}
	}

	public object ProvideValue(CustomPropertyInfo customPropertyInfo, object context)
	{
		var gridView = context as RadGridView;
		if (gridView == null)
		{
			return null;
		}

		switch (customPropertyInfo.Name)
		{
			case "Columns":
				return gridView.Columns
					.Select(c => new ColumnProxy { UniqueName = c.UniqueName, DisplayOrder = c.DisplayIndex, Width = c.Width })
					.ToList();
			case "GroupDescriptors":
				return gridView.GroupDescriptors
					.Select(g => new GroupDescriptorProxy { ColumnUniqueName = g.Member })
					.ToList();
		}

		return null;
	}

	public void RestoreValue(CustomPropertyInfo customPropertyInfo, object context, object value)
	{
		var gridView = context as RadGridView;
		if (gridView == null)
		{
			return;
		}

		switch (customPropertyInfo.Name)
		{
			case "Columns":
				// A missing or wrongly typed value restores nothing. A proxy whose UniqueName
				// matches no current column is skipped, so that column keeps its current order and
				// width.
				foreach (var proxy in (value as List<ColumnProxy>) ?? new List<ColumnProxy>())
				{
					var column = gridView.Columns.FirstOrDefault(c => c.UniqueName == proxy.UniqueName);
					if (column != null)
					{
						column.DisplayIndex = proxy.DisplayOrder;
						column.Width = proxy.Width;
					}
				}
				break;
			case "GroupDescriptors":
				foreach (var proxy in (value as List<GroupDescriptorProxy>) ?? new List<GroupDescriptorProxy>())
				{
					gridView.GroupDescriptors.Add(new GroupDescriptor { Member = proxy.ColumnUniqueName });
				}
				break;
		}
	}
}
