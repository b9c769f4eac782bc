/*
 * Moves Pyret run data between files and an IRun. Export writes the run's instruction text to a
 * file. Import starts the run and checks that the first line of a tab-separated dat file names the
 * same setup as the run. It then passes each later line to ParseLine, which turns CCD intensity
 * rows, environment readings, dispensations and events into Add calls on the run. Import calls
 * Finish(0) on each of its three return paths, so all Add calls fall between Start and Finish.
 */
using System;

using System.Windows.Forms;
using System.IO;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using Sellezo.PyroSmart.Interfaces;
using System.Collections;
using System.Xml;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class PyretImportExport
    {

        private decimal[] _picture = null;
        private bool _padWithZerosIfDataIsMissingForOneWell=true;

        public PyretImportExport(bool padWithZerosIfDataIsMissingForOneWell)
        {
            _padWithZerosIfDataIsMissingForOneWell = padWithZerosIfDataIsMissingForOneWell;
        }

        public void Export(string file_name, IRun setup)
        {
            // The writer creates or overwrites the file, and RunInstruction is written as-is with
            // no trailing newline added.
            StreamWriter sw = new StreamWriter(file_name);
            sw.Write(setup.RunInstruction);
            sw.Close();
        }

        public void Import(IRun setup, string pyret_file)
        {
            // The run is started before anything is read, with fixed label text and the Pyret
            // system type, so every early exit below must call Finish to close it.
            setup.Start("Imported from datfile", "Imported from datfile", "Imported from datfile", SystemType.Pyret);
            // A fresh array sized to the run's well count is allocated on every import.
            _picture = new decimal[setup.NrWells];

            // Now we want to read and parse the datfile
            StreamReader re = new StreamReader(File.OpenRead(pyret_file));

            // Check we are opening a valid file.
            string first_line = re.ReadLine();

            // The setup name is the text after "tmp/" up to ".run"; a first line ending in
            // "/tmp/abc.run" gives "abc". If "tmp/" is absent, IndexOf gives -1 and the +4 makes
            // the name start at the fourth character. An empty file gives a null first line, and
            // this Substring call throws.
            string SetupName = first_line.Substring(first_line.IndexOf("tmp/") + 4);
            int index = SetupName.IndexOf(".run");

            // A first line with no ".run" after the path is rejected; the run has already been
            // started at this point and is finished before returning.
            if (index == -1)
            {
                re.Close();
                setup.Finish(0);
                MessageBox.Show("File is not a valid pyret run file.");
                return;
            }

            SetupName = SetupName.Substring(0, index);

            // A name mismatch is not fatal: OK carries on with the import, while Cancel finishes
            // the run with no data added.
            if (SetupName != setup.Name)
            {
                if (MessageBox.Show("The Setup names of the Seup and run data don't match. Do you want to continue anyway?", ApplicationInfo.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    re.Close();
                    setup.Finish(0);
                    return;
                }
            }


            // Each line after the first goes to ParseLine, and lines it does not recognise add
            // nothing.
            while (!re.EndOfStream)
            {
                // Read and parse the line
                string line = re.ReadLine();
                ParseLine(line, setup);
            }

            re.Close();

            setup.Finish(0);
        }

        private void ParseLine(string line, IRun setup)
        {
            // Only lines with exactly three or five tab-separated fields are used, and tag names
            // are matched case-sensitively. Any other field count falls through every branch.
            string[] tags = line.Split('\t');

            if (tags == null)
                return;

            // Length is 3 and tags[1] equals "CCD"
            if (tags.Length == 3 && tags[1] == "CCD")
            {
                // CCD values are separated by semicolons and parsed with XmlConvert, so they use
                // the invariant format with '.' as the decimal point. A malformed value throws and
                // stops the import.
                string[] val = tags[2].Split(';');
                ArrayList ccdData = new ArrayList();
                foreach (string v in val)
                {
                    ccdData.Add(XmlConvert.ToDecimal(v));
                }

                long tick = XmlConvert.ToInt64(tags[0]);
                // Only rows with a positive tick and exactly 24 values reach the run; any other
                // row is dropped without notice.
                if (tick > 0 && ccdData.Count == 24)
                    setup.AddIntensities(ccdData, tick);
            }
            else if (tags.Length == 3 && tags[1] == "Mixer")
            {
                // Each environment tag maps to one EnvironmentDataType, and the third field is
                // read as a double in invariant format.
                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.MixerSpeed, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Heater")
            {
                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.BlockTemperature, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Cooler")
            {
                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.CoolerTemperature, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Module")
            {

                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.EnvironmentTemperature, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Chamber")
            {

                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.ProcessChamberLidTemperature, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Press")
            {

                long tick = XmlConvert.ToInt64(tags[0]);
                double temp = XmlConvert.ToDouble(tags[2]);
                setup.AddEnvironmentData(EnvironmentDataType.Pressure, tick, temp);
            }
            else if (tags.Length == 3 && tags[1] == "Disp")
            {
                long tick = XmlConvert.ToInt64(tags[0]);
                string[] val = tags[2].Split(' ');
                // The field is read as the well name, a space, then the nucleotide letter; the
                // letter is upper-cased and the well mapped with the run's own layout, with which
                // AddDispensation names it. A field without a space throws.
                setup.AddDispensation(Convert.ToChar(val[1].ToUpper()), tick, PlateFormat.WellNumber(setup.PlateFormat, val[0]));
            }
            else if (tags.Length == 5)
            {
                long tick = XmlConvert.ToInt64(tags[0]);
                EventType type;
                // Lid, Instrument, EnvironmentData and any unknown name all map to Info, User maps
                // to UserAction and Recovery maps to Warning.
                switch(tags[2])
                {
                    case "Lid":
                        type = EventType.Info;
                        break;
                    case "User":
                        type = EventType.UserAction;
                        break;
                    case "Instrument":
                        type = EventType.Info;
                        break;
                    case "EnvironmentData":
                        type = EventType.Info;
                        break;
                    case "Recovery":
                        type = EventType.Warning;
                        break;
                    default:
                        type = EventType.Info;
                        break;
                }
                EventSeverity severity;

                // Error and Fatal both map to HighPriority, so the two cannot be told apart once
                // they are stored on the run.
                switch (tags[1])
                {
                    case "Information":
                        severity = EventSeverity.Informational;
                        break;
                    case "Warning":
                        severity = EventSeverity.Warning;
                        break;
                    case "Error":
                        severity = EventSeverity.HighPriority;
                        break;
                    case "Fatal":
                        severity = EventSeverity.HighPriority;
                        break;
                    default:
                        severity = EventSeverity.LowPriority;
                        break;
                }

                // Five-field lines hold tick, severity, event type, an unused fourth field and the
                // text, whose underscores stand for spaces. Unmatched type or severity names map
                // to Info and LowPriority rather than failing.
                setup.AddEvent(tags[4].Replace('_', ' '), tick, type, severity);
            }
        }
    }
}
