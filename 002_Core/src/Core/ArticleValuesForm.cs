/*
 * A dialog that applies the selected template to articles you pick. It shows the current project's
 * articles as a checked list, with the selected article pre-checked, and the project's templates
 * in a combo box. Committing a combo choice sets ProjectController.SelectedTemplate. The assign
 * button saves an undo state, collects the checked articles by row position, and for each one
 * restores the template selections and then calls Initialize and Finish. The list rows and
 * ProjectController.CurrentProject.Articles are matched only by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Core
{
    public class ArticleValuesForm : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleValuesForm));
            this.templateComboBox = new System.Windows.Forms.ComboBox();
            this.templateLabel = new System.Windows.Forms.Label();
            this.assignmentGroupBox = new System.Windows.Forms.GroupBox();
            this.assignTemplateButton = new System.Windows.Forms.Button();
            this.articleListLabel = new System.Windows.Forms.Label();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.articleCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.assignmentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbx_VorlagenAuswahl
            // 
            this.templateComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.templateComboBox.FormattingEnabled = true;
            this.templateComboBox.Location = new System.Drawing.Point(59, 24);
            this.templateComboBox.Name = "cbx_VorlagenAuswahl";
            this.templateComboBox.Size = new System.Drawing.Size(224, 21);
            this.templateComboBox.TabIndex = 0;
            this.templateComboBox.SelectionChangeCommitted += new System.EventHandler(TemplateComboBoxSelectionChangeCommitted);
            // 
            // label1
            // 
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(7, 26);
            this.templateLabel.Name = "label1";
            this.templateLabel.Size = new System.Drawing.Size(46, 13);
            this.templateLabel.TabIndex = 1;
            this.templateLabel.Text = "Vorlage:";
            // 
            // groupBox1
            // 
            this.assignmentGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.assignmentGroupBox.Controls.Add(this.assignTemplateButton);
            this.assignmentGroupBox.Controls.Add(this.articleListLabel);
            this.assignmentGroupBox.Controls.Add(this.selectAllButton);
            this.assignmentGroupBox.Controls.Add(this.articleCheckedListBox);
            this.assignmentGroupBox.Controls.Add(this.templateComboBox);
            this.assignmentGroupBox.Controls.Add(this.templateLabel);
            this.assignmentGroupBox.Location = new System.Drawing.Point(12, 12);
            this.assignmentGroupBox.Name = "groupBox1";
            this.assignmentGroupBox.Size = new System.Drawing.Size(289, 314);
            this.assignmentGroupBox.TabIndex = 4;
            this.assignmentGroupBox.TabStop = false;
            this.assignmentGroupBox.Text = "Zuweisung";
            // 
            // btn_VorlagZuweisen
            // 
            this.assignTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.assignTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.assignTemplateButton.Location = new System.Drawing.Point(6, 284);
            this.assignTemplateButton.Name = "btn_VorlagZuweisen";
            this.assignTemplateButton.Size = new System.Drawing.Size(181, 23);
            this.assignTemplateButton.TabIndex = 5;
            this.assignTemplateButton.Text = "Vorlage zuweisen";
            this.assignTemplateButton.UseVisualStyleBackColor = true;
            this.assignTemplateButton.Click += new System.EventHandler(AssignTemplateButtonClick);
            // 
            // label2
            // 
            this.articleListLabel.AutoSize = true;
            this.articleListLabel.Location = new System.Drawing.Point(7, 61);
            this.articleListLabel.Name = "label2";
            this.articleListLabel.Size = new System.Drawing.Size(54, 13);
            this.articleListLabel.TabIndex = 4;
            this.articleListLabel.Text = "Artikelliste";
            // 
            // btnAlleArtikelAuswählen
            // 
            this.selectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.selectAllButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectAllButton.Location = new System.Drawing.Point(193, 284);
            this.selectAllButton.Name = "btnAlleArtikelAuswählen";
            this.selectAllButton.Size = new System.Drawing.Size(90, 23);
            this.selectAllButton.TabIndex = 3;
            this.selectAllButton.Text = "Alle auswählen";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(SelectAllButtonClick);
            // 
            // checkedListBoxArtikelListe
            // 
            this.articleCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articleCheckedListBox.CheckOnClick = true;
            this.articleCheckedListBox.FormattingEnabled = true;
            this.articleCheckedListBox.Location = new System.Drawing.Point(6, 79);
            this.articleCheckedListBox.Name = "checkedListBoxArtikelListe";
            this.articleCheckedListBox.Size = new System.Drawing.Size(277, 199);
            this.articleCheckedListBox.TabIndex = 2;
            // 
            // ArtikelWerteDummy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(313, 342);
            this.Controls.Add(this.assignmentGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(329, 380);
            this.Name = "ArtikelWerteDummy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikelwerte zuweisen";
            this.assignmentGroupBox.ResumeLayout(false);
            this.assignmentGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox templateComboBox;
        private System.Windows.Forms.Label templateLabel;
        private System.Windows.Forms.GroupBox assignmentGroupBox;
        private System.Windows.Forms.CheckedListBox articleCheckedListBox;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.Label articleListLabel;
        private System.Windows.Forms.Button assignTemplateButton;

        public ArticleValuesForm()
        {
            InitializeComponent();

            // Rows are added in Articles order, so row i stands for Articles[i].
            // AssignTemplateButtonClick relies on this alignment. Only the article that equals
            // SelectedArticle starts checked.
            foreach (IPlacementItem article in ProjectController.CurrentProject.Articles)
            {
                if (ProjectController.SelectedArticle == article)
                {
                    // Haken setzen
                    articleCheckedListBox.Items.Add(article.Description, true); ;
                }
                else
                {
                    articleCheckedListBox.Items.Add(article.Description, false);
                }
            }

            // Combobox vorlagen befüllen

            templateComboBox.Items.Clear(); foreach (IPlacementItem template in ProjectController.CurrentProject.Templates)
            {
                templateComboBox.Items.Add(template.Description);
            }
            // IndexOf gives -1 when SelectedTemplate is not in Templates, and SelectedIndex -1
            // leaves the combo box with nothing selected.
            templateComboBox.SelectedIndex = ProjectController.CurrentProject.Templates.IndexOf(ProjectController.SelectedTemplate);
        }


        private void SelectAllButtonClick(object sender, EventArgs e)
        {
            // alle auswählen
            List<object> items = new List<object>();
            foreach (object item in articleCheckedListBox.Items)
            {
                items.Add(item);
            }

            // The copied list only supplies the row count. Every row from 0 to Count-1 is checked.
            for (int i = 0; i < items.Count; i++)
            {
                articleCheckedListBox.SetItemChecked(i, true);
            }
        }

        private void TemplateComboBoxSelectionChangeCommitted(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)sender;
            // The combo box was filled in Templates order, so SelectedIndex indexes Templates
            // directly. SelectionChangeCommitted fires only on user changes, not when the
            // constructor sets SelectedIndex.
            ProjectController.SelectedTemplate = ProjectController.CurrentProject.Templates[comboBox.SelectedIndex];
        }

        private void AssignTemplateButtonClick(object sender, EventArgs e)
        {
            // The state is saved before any article is changed.
            UndoRedoManager.SaveState();

            // Vorgehensweise
            // 1. Liste mit allen Auswählen zu Setzenden Werten erstellen
            List<IPlacementItem> selectedArticles = new List<IPlacementItem>();
            List<object> items = new List<object>();
            foreach (object item in articleCheckedListBox.Items)
            {
                items.Add(item);
            }

            for (int i = 0; i < items.Count; i++)
            {
                // Rows past the end of Articles are skipped, and so are null entries. This guards
                // against a list that no longer matches the rows.
                if (ProjectController.CurrentProject.Articles.Count >= i + 1)
                {
                    if (ProjectController.CurrentProject.Articles[i] != null)
                    {
                        // Listeninhalt zu abzuarbeiten Hinzufügen
                        if (articleCheckedListBox.GetItemChecked(i))
                            selectedArticles.Add(ProjectController.CurrentProject.Articles[i]);
                    }
                }
            }

            foreach (IPlacementItem article in selectedArticles)
            {
                // For each checked article, the template selections are restored first, then
                // Initialize and then Finish are called in that order.
                ArticleTemplate.RestoreSelections(article);
                article.Initialize();
                article.Finish();
            }
        }
    }
}
