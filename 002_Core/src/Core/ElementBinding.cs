/*
 * Holds one severity-rated entry tied to a panel, and checks whether the open project differs from
 * its save file. ElementBinding stores a panel, severity, category and label. Its constructor
 * raises the panel's Surface value to the new severity when that is higher, so creating a binding
 * never lowers Surface. UndoRedoBackup.HasChanges exports the current project to a fixed backup
 * file, and FilesAreEqual then compares that file byte by byte with the save file. The result is
 * the negation of that comparison.
 */
using System.IO;
using System;
using Core.Properties;

namespace Core
{
    public class ElementBinding
    {
        private Panel3 circuit;
        private ErrorSeverity priority;
        private Category category;
        private string label;
        private BoreFace mode;
        private IBoardPart parent;


        public Panel3 Circuit
        {
            get { return circuit; }
            set { circuit = value; }
        }
        public ErrorSeverity Priority
        {
            get { return priority; }
            set { priority = value; }
        }
        public Category Category
        {
            get { return category; }
            set { category = value; }
        }
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        public BoreFace Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public IBoardPart Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <param name="panel"></param>
        /// <param name="severity"></param>
        /// <param name="newCategory"></param>
        /// <param name="newLabel"></param>
        public ElementBinding(Panel3 panel, ErrorSeverity severity, Category newCategory, string newLabel)
        {
            Circuit = panel;
            Priority = severity;
            Label = newLabel;
            Category = newCategory;
            Mode = BoreFace.None;
            Parent = null;

            // The comparison relies on the ordering of ErrorSeverity values: a panel already at a
            // higher level keeps it, and a lower one is lifted to this binding's severity.
            if (panel.Surface < severity)
            {
                panel.Surface = severity;
            }
        }
    }

    /// <summary>
    /// Verwaltung des RedoUndo Manager
    /// </summary>
    class UndoRedoBackup
    {
        /// <summary>
        /// Speichert das Projekt in eine Sicherungsdatei und vergleicht sie mit der eigentlichen Savedatei; sind beide Dateien gleich, dann gibt es nichts zu tun.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public static bool HasChanges(ProjectSettings settings, string savePath)
        {
            // The path is built from the process's current directory, so it moves if the working
            // directory changes, and each call overwrites the same file.
            string backupPath = System.Environment.CurrentDirectory + "\\Data\\UndoRedo\\BackUp.gko";
            ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, backupPath);

            // Any failure inside the comparison counts as unequal, so a save file that does not
            // exist yet makes this return true.
            return !FilesAreEqual(savePath, backupPath);
        }

        /// <summary>
        /// Vergleich zweier Dateien hinsichtlich Gleichheit der Dateiinhalte.
        /// </summary>
        /// <param name="firstPath"></param>
        /// <param name="secondPath"></param>
        /// <returns></returns>
        private static bool FilesAreEqual(string firstPath, string secondPath)
        {
            try
            {
                int firstByte;
                int secondByte;

                System.IO.FileStream firstFile = new System.IO.FileStream(firstPath, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read);
                System.IO.FileStream secondFile = new
                    System.IO.FileStream(secondPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // Different lengths settle the answer without reading any content.
                if (firstFile.Length != secondFile.Length)
                {
                    firstFile.Close();
                    secondFile.Close();
                    return false;
                }

                // Reads both streams in step and stops at the first differing byte or at end of
                // file, where ReadByte returns -1. Since the lengths already match, both streams
                // reach -1 together.
                do
                {
                    firstByte = firstFile.ReadByte();
                    secondByte = secondFile.ReadByte();
                } while ((firstByte == secondByte) && (firstByte != -1));

                firstFile.Close();
                secondFile.Close();
                // For two equal 3-byte files the loop ends with both bytes at -1, giving 0 and
                // true; a mismatch leaves a nonzero difference and gives false.
                return ((firstByte - secondByte) == 0);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
