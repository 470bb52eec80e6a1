using System;
using pRatio;

// Reads the params file given as argument and prints each field read, one "name = value" a line.
if (args.Length < 1)
{
    Console.WriteLine("usage: dotnet run --project example -- <file.params>");
    return 1;
}
DA_paramsReader.paramsData pd = DA_paramsReader.readParams(args[0]);
foreach (var p in pd.GetType().GetProperties())
{
    object value = p.GetValue(pd);
    if (value is DA_paramsReader.paramsData.enzyme || value is DA_paramsReader.paramsData.massRange)
    {
        // The enzyme and the mass ranges are printed member by member, and only where set.
        foreach (var member in value.GetType().GetProperties())
        {
            Console.WriteLine($"{p.Name}.{member.Name} = {member.GetValue(value)}");
        }
    }
    else if (value != null)
    {
        Console.WriteLine($"{p.Name} = {value}");
    }
}
return 0;
