/*
 * Loads a key = value parameter text file into a paramsData object of typed settings. readParams
 * reads every line of the file into memory, closes it, and then walks the lines. For each line,
 * the text before the first '=' is the key and the text after it up to the first ';' is the value,
 * both trimmed, and a switch on the exact key parses the value into the matching property. Unknown
 * keys, lines with no '=' and values that fail to parse are skipped silently, so the property
 * keeps its earlier or default value, and a later line with the same key overwrites an earlier
 * one. Every exception, including one for an unopenable file, is caught, so the method always
 * returns an object, at worst holding only defaults.
 */
using System;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace pRatio
{
    /// <summary>
    /// Holds no state of its own: callers use the static readParams directly, and the public
    /// constructor does nothing.
    /// </summary>
    public class DA_paramsReader
    {
        /// <summary>
        /// Plain settings bag filled by readParams. Each property wraps a private field with no
        /// checks, so numbers start at 0, bools at false, enums at their first declared member and
        /// object or string properties at null until a matching line sets them.
        /// </summary>
        public class paramsData
        {
            /// <summary>
            /// Lower and upper bound read from two space-separated numbers. Nothing enforces min
            /// &lt;= max, and a bound stays 0 if the object is created but its number fails to
            /// parse.
            /// </summary>
            public class massRange
            {
                private float minVal;
                public float min
                {
                    get { return minVal; }
                    set { minVal = value; }
                }
                private float maxVal;
                public float max
                {
                    get { return maxVal; }
                    set { maxVal = value; }
                }
            }
            /// <summary>
            /// Cleavage rule built from the enzyme_info line. readParams fills it only when the
            /// value contains "trypsin"; otherwise name, cut and noCut stay null.
            /// </summary>
            public class enzyme
            {
                /// <summary>
                /// readParams only ever sets this to "trypsin".
                /// </summary>
                private string nameVal;
                public string name
                {
                    get { return nameVal; }
                    set { nameVal = value; }
                }
                /// <summary>
                /// Holds the cleavage residues; readParams sets "KR" for trypsin.
                /// </summary>
                private string cutVal;
                public string cut
                {
                    get { return cutVal; }
                    set { cutVal = value; }
                }
                /// <summary>
                /// Holds the residue that blocks a cut; readParams sets "P" for trypsin.
                /// </summary>
                private string noCutVal;
                public string noCut
                {
                    get { return noCutVal; }
                    set { noCutVal = value; }
                }
                /// <summary>
                /// C is the first member and so the default: an enzyme built from a non-trypsin
                /// value still reports sense C.
                /// </summary>
                public enum senseType
                {
                    C, N
                }
                private senseType senseVal;
                public senseType sense
                {
                    get { return senseVal; }
                    set { senseVal = value; }
                }
            }
            /// <summary>
            /// Because monoisotopic is declared first, it is the default value. mass_type_parent
            /// and mass_type_fragment therefore hold monoisotopic when their keys are absent, even
            /// though readParams maps file code 0 to average and 1 to monoisotopic.
            /// </summary>
            public enum massType
            {
                monoisotopic, average
            }
            /// <summary>
            /// The declared order matches the codes readParams accepts for peptide_mass_units: 0
            /// amu, 1 mmu, 2 ppm. amu is also what remains when the key is absent or holds any
            /// other number.
            /// </summary>
            public enum massUnits
            {
                amu, mmu, ppm
            }
            private string first_database_nameVal;
            public string first_database_name
            {
                get { return first_database_nameVal; }
                set { first_database_nameVal = value; }
            }
            private string second_database_nameVal;
            public string second_database_name
            {
                get { return second_database_nameVal; }
                set { second_database_nameVal = value; }
            }
            private float peptide_mass_toleranceVal;
            public float peptide_mass_tolerance
            {
                get { return peptide_mass_toleranceVal; }
                set { peptide_mass_toleranceVal = value; }
            }
            private massUnits peptide_mass_unitsVal;
            public massUnits peptide_mass_units
            {
                get { return peptide_mass_unitsVal; }
                set { peptide_mass_unitsVal = value; }
            }
            private string ion_seriesVal;
            public string ion_series
            {
                get { return ion_seriesVal; }
                set { ion_seriesVal = value; }
            }
            private float fragment_ion_toleranceVal;
            public float fragment_ion_tolerance
            {
                get { return fragment_ion_toleranceVal; }
                set { fragment_ion_toleranceVal = value; }
            }
            private short num_output_linesVal;
            public short num_output_lines
            {
                get { return num_output_linesVal; }
                set { num_output_linesVal = value; }
            }
            private int num_resultsVal;
            public int num_results
            {
                get { return num_resultsVal; }
                set { num_resultsVal = value; }
            }
            private short num_description_linesVal;
            public short num_description_lines
            {
                get { return num_description_linesVal; }
                set { num_description_linesVal = value; }
            }
            /// <summary>
            /// Only the file values 0 and 1 change this flag; any other integer leaves it as it
            /// was.
            /// </summary>
            private bool show_fragment_ionsVal;
            public bool show_fragment_ions
            {
                get { return show_fragment_ionsVal; }
                set { show_fragment_ionsVal = value; }
            }
            /// <summary>
            /// Kept as the raw integer from the file rather than reduced to a bool like
            /// show_fragment_ions, so any integer is accepted.
            /// </summary>
            private int print_duplicate_referencesVal;
            public int print_duplicate_references
            {
                get { return print_duplicate_referencesVal; }
                set { print_duplicate_referencesVal = value; }
            }
            /// <summary>
            /// Null until an enzyme_info line is read; each such line replaces it with a fresh
            /// object.
            /// </summary>
            private enzyme enzyme_infoVal;
            public enzyme enzyme_info
            {
                get { return enzyme_infoVal; }
                set { enzyme_infoVal = value; }
            }
            private short max_num_differential_per_peptideVal;
            public short max_num_differential_per_peptide
            {
                get { return max_num_differential_per_peptideVal; }
                set { max_num_differential_per_peptideVal = value; }
            }
            /// <summary>
            /// Stored as the raw trimmed text; readParams does not split or check it.
            /// </summary>
            private string diff_search_optionsVal;
            public string diff_search_options
            {
                get { return diff_search_optionsVal; }
                set { diff_search_optionsVal = value; }
            }
            private string term_diff_search_optionsVal;
            public string term_diff_search_options
            {
                get { return term_diff_search_optionsVal; }
                set { term_diff_search_optionsVal = value; }
            }
            private int nucleotide_reading_frameVal;
            public int nucleotide_reading_frame
            {
                get { return nucleotide_reading_frameVal; }
                set { nucleotide_reading_frameVal = value; }
            }
            private massType mass_type_parentVal;
            public massType mass_type_parent
            {
                get { return mass_type_parentVal; }
                set { mass_type_parentVal = value; }
            }
            private massType mass_type_fragmentVal;
            public massType mass_type_fragment
            {
                get { return mass_type_fragmentVal; }
                set { mass_type_fragmentVal = value; }
            }
            private bool normalize_xcorrVal;
            public bool normalize_xcorr
            {
                get { return normalize_xcorrVal; }
                set { normalize_xcorrVal = value; }
            }
            private bool remove_precursor_peakVal;
            public bool remove_precursor_peak
            {
                get { return remove_precursor_peakVal; }
                set { remove_precursor_peakVal = value; }
            }
            private float ion_cutoff_percentageVal;
            public float ion_cutoff_percentage
            {
                get { return ion_cutoff_percentageVal; }
                set { ion_cutoff_percentageVal = value; }
            }
            private short max_num_internal_cleavage_sitesVal;
            public short max_num_internal_cleavage_sites
            {
                get { return max_num_internal_cleavage_sitesVal; }
                set { max_num_internal_cleavage_sitesVal = value; }
            }
            /// <summary>
            /// Null unless a protein_mass_filter line is read. A repeated key reuses the existing
            /// object, so the second line overwrites min and max in place.
            /// </summary>
            private massRange protein_mass_filterVal;
            public massRange protein_mass_filter
            {
                get { return protein_mass_filterVal; }
                set { protein_mass_filterVal = value; }
            }	 
            private short match_peak_countVal;
            public short match_peak_count
            {
                get { return match_peak_countVal; }
                set { match_peak_countVal = value; }
            }		
            private short match_peak_allowed_errorVal;
            public short match_peak_allowed_error
            {
                get { return match_peak_allowed_errorVal; }
                set { match_peak_allowed_errorVal = value; }
            }		
            private float match_peak_toleranceVal;
            public float match_peak_tolerance
            {
                get { return match_peak_toleranceVal; }
                set { match_peak_toleranceVal = value; }
            }		
            private string partial_sequenceVal;
            public string partial_sequence
            {
                get { return partial_sequenceVal; }
                set { partial_sequenceVal = value; }
            }								
            private string sequence_header_filterVal;
            public string sequence_header_filter
            {
                get { return sequence_header_filterVal; }
                set { sequence_header_filterVal = value; }
            }	
            /// <summary>
            /// Filled the same way as protein_mass_filter, from a digest_mass_range line.
            /// </summary>
            private massRange digest_mass_rangeVal;
            public massRange digest_mass_range
            {
                get { return digest_mass_rangeVal; }
                set { digest_mass_rangeVal = value; }
            }						
        }
        /// <summary>
        /// Has no effect; every member used by callers is static or belongs to paramsData.
        /// </summary>
        public DA_paramsReader()
        {
        
        }
        /// <summary>
        /// Builds a paramsData from the file at paramsFile. It never throws to the caller and never
        /// returns null.
        /// </summary>
        public static paramsData readParams(string paramsFile)
        {
            paramsData pd = new paramsData();
            try
            {

                // File.OpenRead throws for a nonexistent or unreadable path; the outer catch then
                // returns pd with all defaults.
                StreamReader sr = new StreamReader(File.OpenRead(paramsFile));
                ArrayList paramsCont = new ArrayList();
                try
                {
                    // Peek returns -1 at end of stream, so every line is buffered before parsing.
                    // If a read fails partway, buffering stops and the lines already read are
                    // still parsed.
                    while (sr.Peek() !=-1 )
                    {
                        paramsCont.Add(sr.ReadLine());
                    }
                }
                catch{}
                // Runs after the buffering try, even when it failed, so parsing below works only
                // on the in-memory list.
                sr.Close();
            
                foreach (var param in paramsCont)
                {
                    // Each line has its own try, so one malformed line cannot stop the remaining
                    // lines from being applied.
                    try
                    {
                        // Example: "peptide_mass_tolerance = 1.5 ; note" splits into
                        // "peptide_mass_tolerance " and " 1.5 ; note". A line with no '=' yields a
                        // single piece with upper bound 0 and is skipped.
                        string[] paramsEntry = Regex.Split(param.ToString(), @"=");
                        if (paramsEntry.GetUpperBound(0) > 0)
                        {
                            // Only the piece after the first '=' is used, so in "a = b = c" the
                            // value is "b". The ';' split then drops a trailing note, giving "1.5"
                            // in the example above.
                            string[] valueAndComment = Regex.Split(paramsEntry[1], @";");
                            string paramsKey = paramsEntry[0].Trim();
                            string paramsVal = valueAndComment[0].Trim();
                            // Keys match exactly and case-sensitively after trimming. A key in
                            // another case, or one preceded by ';' such as "; num_results",
                            // reaches default and is ignored.
                            switch (paramsKey)
                            {
                                case "first_database_name":
                                    // Text values are stored as read, so "first_database_name ="
                                    // yields an empty string rather than null.
                                    pd.first_database_name = paramsVal;
                                    break;
                                case "second_database_name":
                                    pd.second_database_name = paramsVal;
                                    break;
                                case "peptide_mass_tolerance":
                                    try
                                    {
                                        // Params files use '.' as the decimal point whatever the
                                        // machine's locale, so decimals parse in the invariant culture.
                                        pd.peptide_mass_tolerance = Single.Parse(paramsVal, CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                case "peptide_mass_units":
                                    try
                                    {
                                        // Codes other than 0, 1 and 2 match no branch and leave
                                        // the units unchanged. Text that is not an integer throws,
                                        // and the error is swallowed.
                                        int tempVal = Int32.Parse(paramsVal);
                                        if (tempVal == 0)
                                        {
                                            pd.peptide_mass_units = paramsData.massUnits.amu;
                                        }
                                        if (tempVal == 1)
                                        {
                                            pd.peptide_mass_units = paramsData.massUnits.mmu;
                                        }
                                        if (tempVal == 2)
                                        {
                                            pd.peptide_mass_units = paramsData.massUnits.ppm;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "ion_series":
                                    pd.ion_series = paramsVal;
                                    break;
                                case "fragment_ion_tolerance":
                                    try
                                    {
                                        pd.fragment_ion_tolerance = Single.Parse(paramsVal, CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                case "num_output_lines":
                                    try
                                    {
                                        // A value outside the short range (-32768 to 32767) throws
                                        // OverflowException, which is caught below, so the field
                                        // keeps its earlier value; the same holds for every Int16
                                        // setting.
                                        pd.num_output_lines = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "num_results":
                                    try
                                    {
                                        pd.num_results = Int32.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "num_description_lines":
                                    try
                                    {
                                        pd.num_description_lines = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "show_fragment_ions":
                                    try
                                    {
                                        int tempVal = Int32.Parse(paramsVal);
                                        if (tempVal == 0)
                                        {
                                            pd.show_fragment_ions = false;
                                        }
                                        if (tempVal == 1)
                                        {
                                            pd.show_fragment_ions = true;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "print_duplicate_references":
                                    try
                                    {
                                        // Any integer is accepted here without a range check.
                                        pd.print_duplicate_references = Int32.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "enzyme_info":
                                    try
                                    {
                                        // A new enzyme is created and assigned even when no name
                                        // matches. A value such as "none" therefore still leaves a
                                        // non-null enzyme whose strings are null.
                                        paramsData.enzyme e = new paramsData.enzyme();
                                        // Substring match ignoring case, so "Trypsin" and
                                        // "trypsin_k" both select the trypsin rule.
                                        if (Regex.IsMatch(paramsVal,"trypsin",RegexOptions.IgnoreCase))
                                        {
                                            e.name = "trypsin";
                                            e.cut = "KR";
                                            e.noCut = "P";
                                            e.sense = paramsData.enzyme.senseType.C;
                                        }
                                        pd.enzyme_info = e;
                                    }
                                    catch{}
                                    break;
                                case "max_num_differential_per_peptide":
                                    try
                                    {
                                        pd.max_num_differential_per_peptide = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "diff_search_options":
                                    try
                                    {
                                        pd.diff_search_options = paramsVal;
                                    }
                                    catch{}
                                    break;
                                case "term_diff_search_options":
                                    try
                                    {
                                        pd.term_diff_search_options = paramsVal;
                                    }
                                    catch{}
                                    break;
                                case "nucleotide_reading_frame":
                                    try
                                    {
                                        // Any integer is stored; no range check is applied to the
                                        // reading frame.
                                        pd.nucleotide_reading_frame = Int32.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "mass_type_parent":
                                    try
                                    {
                                        // File code 0 selects average and 1 selects monoisotopic,
                                        // the reverse of the enum's declared order. Other codes
                                        // leave the field unchanged.
                                        int tempVal = Int32.Parse(paramsVal);
                                        switch (tempVal)
                                        {
                                            case 0:
                                                pd.mass_type_parent = paramsData.massType.average;
                                                break;
                                            case 1:
                                                pd.mass_type_parent = paramsData.massType.monoisotopic;
                                                break;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "mass_type_fragment":
                                    try
                                    {
                                        int tempVal = Int32.Parse(paramsVal);
                                        switch (tempVal)
                                        {
                                            case 0:
                                                pd.mass_type_fragment = paramsData.massType.average;
                                                break;
                                            case 1:
                                                pd.mass_type_fragment = paramsData.massType.monoisotopic;
                                                break;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "normalize_xcorr":
                                    try
                                    {
                                        // Same rule as show_fragment_ions: only 0 and 1 change the
                                        // flag, and other integers leave it unchanged.
                                        int tempVal = Int32.Parse(paramsVal);
                                        switch (tempVal)
                                        {
                                            case 0:
                                                pd.normalize_xcorr = false;
                                                break;
                                            case 1:
                                                pd.normalize_xcorr = true;
                                                break;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "remove_precursor_peak":
                                    try
                                    {
                                        int tempVal = Int32.Parse(paramsVal);
                                        switch (tempVal)
                                        {
                                            case 0:
                                                pd.remove_precursor_peak = false;
                                                break;
                                            case 1:
                                                pd.remove_precursor_peak = true;
                                                break;
                                        }
                                    }
                                    catch{}
                                    break;
                                case "ion_cutoff_percentage":
                                    try
                                    {
                                        pd.ion_cutoff_percentage = Single.Parse(paramsVal, CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                case "max_num_internal_cleavage_sites":
                                    try
                                    {
                                        pd.max_num_internal_cleavage_sites = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "protein_mass_filter":
                                    try
                                    {
                                        // Splits on single spaces. "600 5000" gives min 600 and
                                        // max 5000, but "600  5000" gives an empty second piece,
                                        // so the max parse throws after min is already set.
                                        string[] data = Regex.Split(paramsVal, " ");
                                        // The range is created before any parsing, so it becomes
                                        // non-null even when both numbers then fail. A later line
                                        // with the same key updates this same object.
                                        if (pd.protein_mass_filter == null)
                                        {
                                            pd.protein_mass_filter = new paramsData.massRange();
                                        }
                                        // A one-number value sets min, then reading data[1] throws
                                        // IndexOutOfRangeException, so max keeps its previous
                                        // value. An empty value makes this parse throw first,
                                        // leaving both bounds unchanged.
                                        pd.protein_mass_filter.min = Single.Parse(data[0], CultureInfo.InvariantCulture);
                                        pd.protein_mass_filter.max = Single.Parse(data[1], CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                case "match_peak_count":
                                    try
                                    {
                                        pd.match_peak_count = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "match_peak_allowed_error":
                                    try
                                    {
                                        pd.match_peak_allowed_error = Int16.Parse(paramsVal);
                                    }
                                    catch{}
                                    break;
                                case "match_peak_tolerance":
                                    try
                                    {
                                        pd.match_peak_tolerance = Single.Parse(paramsVal, CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                case "partial_sequence":
                                    try
                                    {
                                        pd.partial_sequence = paramsVal;
                                    }
                                    catch{}
                                    break;
                                case "sequence_header_filter":
                                    try
                                    {
                                        pd.sequence_header_filter = paramsVal;
                                    }
                                    catch{}
                                    break;
                                case "digest_mass_range":
                                    try
                                    {
                                        // Same parsing as protein_mass_filter, with the same
                                        // results on missing or doubled spaces.
                                        string[] data = Regex.Split(paramsVal, " ");
                                        if (pd.digest_mass_range == null)
                                        {
                                            pd.digest_mass_range = new paramsData.massRange();
                                        }
                                        pd.digest_mass_range.min = Single.Parse(data[0], CultureInfo.InvariantCulture);
                                        pd.digest_mass_range.max = Single.Parse(data[1], CultureInfo.InvariantCulture);
                                    }
                                    catch{}
                                    break;
                                // Keys not listed above are ignored without error.
                                default:
                                    break;
                            }
                        }
                    }
                    catch{}
                }
            }
            catch{}
            // Reached both on success and after any caught exception, so the result may be only
            // partly filled. A property at 0, false or null cannot be told apart from one whose
            // key was absent or failed to parse.
            return pd;
        }

	}
}
