/*
 * Base for pages that show one model as a table. The constructor stores the ID and creates a table
 * whose root starts with one empty section, which receives the title cell and any row added
 * without a section; derived constructors then set Model and add their own sections. AddRow and
 * AddTextArea drop blank values.
 */
using System;
using Xamarin.Forms;
using HeadMaster.Models;
using HeadMaster.ViewModels;
using Common;

namespace HeadMaster.Views
{
    public class DetailPage<T> : ContentPage
    {
        private static Font NotesFont = Font.SystemFontOfSize(NamedSize.Small);

        public T Model { get; set; }
        public int ModelID { get; set; }
        public TableView TableView { get; set; }

        static string TextColor = "#34aadc";

        public DetailPage(int modelID)
        {
            ModelID = modelID;

            TableView = new TableView { Root = new TableRoot { new TableSection() } };

            // AddRows runs inside this constructor, before a derived constructor has set Model.
            AddRows();

            Content = TableView; 
        }

        public void AddTitleCell(string title, string imageSource)
        {

            // Uneven rows are needed for the 80-unit title cell height to take effect.
            TableView.HasUnevenRows = true;
            var cell = new ImageCell
            {
                ClassId = "cell-detail-header",
                Height = 80,
                ImageSource = imageSource,
                Text = title,
                TextColor = Color.FromHex(TextColor)
            };

            TableView.Root[0].Add(cell);
        }

        protected virtual void AddRows() 
        {
            //do nothing, since it should be overridden.
        }

        protected void AddRow(string text, string detail, TableSection section = null)
        {
            if (section == null)
            {
                section = TableView.Root[0];
            }

            // A row needs both a label and a value; a blank value, such as an empty URL, adds
            // nothing.
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(detail))
            {
                return;
            }

            // Only trailing whitespace is trimmed from the value.
            section.Add(new LabelCell { Text = text, Detail = detail.TrimEnd() });
        }

        protected void AddTextArea(string text, TableSection section = null)
        {
            if (section == null)
            {
                section = TableView.Root[0];
            }

            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // Notes use a fixed 500-unit cell with small light grey text.
            section.Add(new ViewCell
            {
                Height = 500,
                View = new StackLayout
                {
                    Padding = new Thickness(20, 10),
                    Children = {
                            new Label { Text = text, FontSize = NotesFont.FontSize, TextColor = Color.FromRgb(192, 192, 192) }
                        }
                }
            });
        }
    }
}
