using CorrectionSources;

[assembly: AssemblyVersion("2021.0.513_71dcc760.2")]
