/*
 * Two managers are used one after the other and share only the output path, so the second really
 * reads the file back from disk. Node ids from AddNode link the members, section ids 1 and 2 are
 * passed as plain numbers, and optional values use a marker for not given. The exit code is 1 when
 * the output path is missing or a save or read fails, and 0 otherwise.
 */
using System;
using CalStbCLI;

// Builds a small ST-Bridge model, saves it, loads it into a second manager and prints what it
// finds there; given a .cbr file as well, prints the counts of its solids and key plans.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: StbExample OUTPUT.stb [INPUT.cbr]");
            return 1;
        }
        // This marker goes in every optional measurement below to mean not given, rather than
        // zero.
        double un = Double.MinValue;    // not given

        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            mng.SetCommon("guid-1", "Example", "StbExample", "Fc24", "JIS");
            mng.AddSecRollH("H-400x200", "H", 400, 200, 8, 13, 16);
            mng.AddSecRollBox("BOX-300", "BCR", 300, 300, 12, 24);
            // False asks for no reference count, and int.MinValue means no member id. A node such
            // as n3 is then kept by RemoveUnReferenceNode only if a member uses it.
            int n1 = mng.AddNode(0, 0, 0, false, null, int.MinValue);
            int n2 = mng.AddNode(0, 0, 3500, false, null, int.MinValue);
            int n3 = mng.AddNode(6000, 0, 0, false, null, int.MinValue);
            int n4 = mng.AddNode(6000, 0, 3500, false, null, int.MinValue);
            int nColumn = mng.AddColumn("C1", n1, n2, 0, 1, "S", un, un, un, un, un, un, un, un,
                un, un, un, un, "FIX", "FIX", un, un, null, null);
            int nGirder = mng.AddGirder("G1", n2, n4, 0, 2, "S", false, un, un, un, un, un, un, un, un,
                un, un, un, un, "FIX", "FIX", un, un, un, un, null, null, null, null, null, null, null, null,
                un, un, un, un, int.MinValue);
            mng.AddExtPropValue("example", "StbColumn", nColumn, "fire_rating", 2);
            Console.WriteLine("column {0}, girder {1}, node {2} unused", nColumn, nGirder, n3);
            if (!mng.Save(args[0]))
            {
                Console.WriteLine("cannot write " + args[0]);
                return 1;
            }
        }

        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Console.WriteLine("loaded: " + mng.Load(args[0]));
            Console.WriteLine("node at (6000, 0, 3500): " + mng.FindNode(6000, 0, 3500));
            // This asks for column id 1 because nColumn is out of scope here. The lookup holds
            // only while the column saved above was given id 1, which the first column of a model
            // gets.
            Console.WriteLine("extension property: " +
                (mng.GetExtProperty("StbColumn", 1, "fire_rating", "example") != null ? "found" : "not found"));
        }

        if (args.Length > 1)
        {
            using (CCalBrepManagerCLI brep = new CCalBrepManagerCLI())
            {
                if (brep.CbrRead(args[1]) != 0)
                {
                    Console.WriteLine("cannot read " + args[1]);
                    return 1;
                }
                Console.WriteLine("solids: {0}, key plans: {1}", brep.GetSolidCount(), brep.GetKeyPlanCount());
            }
        }
        return 0;
    }
}
