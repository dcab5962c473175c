/*
 * Saves and restores a RadGridView's layout as files through Telerik's PersistenceManager, under
 * the user's application data folder as name.laps_template or, for a temporary state,
 * name_TEMP.laps_template. Load reads through GetStreamFromFile, which falls back to less specific
 * files. Loading a non-temporary layout deletes the temporary file, and failures while reading or
 * deleting are swallowed.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Persistence;
using Size = System.Windows.Size;

namespace SelvoFen.App.Rise.Win.Persistence;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

public static class GridViewPersistence
{
	private const Environment.SpecialFolder WhereToPutPersistenceFiles = Environment.SpecialFolder.ApplicationData;

    /// <summary>
    /// The temporary flag only changes the file name, and File.Create in SaveStream overwrites any
    /// existing file of that name.
    /// </summary>
    public static void Save(RadGridView gridView, String name, Boolean temporary = false)
	{
		var stream = new PersistenceManager().Save(gridView);

		var file = name + (temporary ? "_TEMP" : string.Empty) + ".laps_template";
		var folder = Environment.GetFolderPath(WhereToPutPersistenceFiles);
		var filePath = Path.Combine(folder, file);

		SaveStream(stream, filePath);
	}

	public static void RemoveTemporaryTemplate(String name)
	{
		var file = name + "_TEMP" + ".laps_template";
		var folder = Environment.GetFolderPath(WhereToPutPersistenceFiles);
		var filePath = Path.Combine(folder, file);

		if (File.Exists(filePath))
		{
			// A failed delete, such as on a locked file, is ignored and leaves the temporary file
			// in place.
			try
			{
				File.Delete(filePath);
			}
			catch (Exception)
			{
                // Nothing to do.
			}
		}
	}

	private static void SaveStream(Stream stream, string filePath)
	{
		using (var fileStream = File.Create(filePath))
		{
			// CopyTo starts from the current position, so the stream is rewound first.
			stream.Position = 0;
			stream.CopyTo(fileStream);
		}
	}

	public static void Load(RadGridView gridView, String name, Boolean? temporary)
	{
		var stream = GetStreamFromFile(name, temporary);

		if (stream != null && gridView != null)
		{
			var persistenceManager = new PersistenceManager();

			// GetStreamFromFile leaves its MemoryStream positioned at the end after filling it, so
			// it must be rewound before loading.
			stream.Position = 0;

			persistenceManager.Load(gridView, stream);
		}

		// If we did not ask a temporary we consider that we reached wanted configuration so we remove
		// the temporary file if exists.
		if (!temporary.GetValueOrDefault())
		{
			RemoveTemporaryTemplate(name);
		}
	}

	/// <summary>
	/// For name "Orders" and temporary true it tries Orders_TEMP.laps_template, then
	/// Orders.laps_template, then Persistence/Templates/Orders_Template.laps_template under the
	/// current directory; false starts at the second step and null at the third. Returns null when
	/// no file exists or an exception occurs.
	/// </summary>
	private static Stream? GetStreamFromFile(string name, Boolean? temporary)
    {
		try
		{
			string filePath;

			// Case loading default configuration (scaffolded from project directory)
			if (temporary == null)
			{
				var executionFolder = Directory.GetCurrentDirectory();
				filePath = Path.Combine(Path.Combine(executionFolder, "Persistence", "Templates"), name + "_Template.laps_template");
			}
			else
			{
				var file = name + (temporary.GetValueOrDefault() ? "_TEMP" : string.Empty) + ".laps_template";
				var folder = Environment.GetFolderPath(WhereToPutPersistenceFiles);
				filePath = Path.Combine(folder, file);
			}

			if (File.Exists(filePath))
			{
				var result = new MemoryStream();
				using (var file = File.OpenRead(filePath))
                {
					file.CopyTo(result);
					file.Close();
                }

				return result;
			}

			if (temporary.GetValueOrDefault())
			{
				return GetStreamFromFile(name, false);
			}

			if (temporary == false)
            {
				return GetStreamFromFile(name, null);
            }
		}
		catch (Exception)
		{
			// Nothing to do.
		}

		return null;
	}
}

public class ColumnProxy
{
	public String UniqueName { get; set; }
	public Int32 DisplayOrder { get; set; }
	public GridViewLength Width { get; set; }
}

public class SortDescriptorProxy
{
	public String ColumnUniqueName { get; set; }
	public ListSortDirection SortDirection { get; set; }
}

public class GroupDescriptorProxy
{
	public String ColumnUniqueName { get; set; }
	public ListSortDirection? SortDirection { get; set; }
}
