/*
 * Loads the events field catalog, sorts it by title with a comparer that wraps a lambda, and
 * prints the name and title of each field marked for the table.
 */
using System;
using System.Collections.Generic;
using VesyWebServerNamespace;

namespace Fields
{
    /// <summary>
    /// Prints the columns of the weighing-events table, sorted by title.
    /// </summary>
    class Program
    {
        static void Main()
        {
            List<VesyField> fields = Globals.Create_DB_EventsFields();
            // List.Sort is unstable, so fields with equal titles can come out in any order;
            // string.Compare here compares by the current culture.
            fields.Sort(new ComparisonComparer<VesyField>((x, y) => string.Compare(x.FieldTitle, y.FieldTitle)));
            foreach (VesyField field in fields)
            {
                if (field.ShowInTable)
                {
                    Console.WriteLine(field.FieldName + " " + field.FieldTitle);
                }
            }
        }
    }
}
