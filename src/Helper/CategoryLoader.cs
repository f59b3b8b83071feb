/*
 * Builds a list of combo box items from a text resource that holds one comma-separated entry per
 * line. The list is a static cache shared by every instance, so the resource is parsed again only
 * while that list is empty.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Database_Generator.Properties;
using System.Windows.Forms;

namespace Database_Generator.Helper
{
    public class CategoryLoader
    {
        public static List<ComboboxItem> categoryList = new List<ComboboxItem>();

        private void loadFile()
        {
            categoryList.Clear();
            string s = Resources.ModelCategory;
            string[] category = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string item in category)
            {
                string[] part = item.Split(',');
                // Passes the second field, then the first; a line without a comma throws
                // IndexOutOfRangeException.
                categoryList.Add(new ComboboxItem(part[1], part[0]));
            }
        }

        public List<ComboboxItem> getCategoryList()
        {
            if(categoryList.Count==0)
            {
                this.loadFile();
            }

            return categoryList;
        }
    }
}
