#:project ../src/Ticket220830_ColumnHeaderButton/Ticket220830_ColumnHeaderButton.csproj
// The plug-in's part: it creates the application and runs it on the standard input.
new Ticket220830_ColumnHeaderButton.App().Run(Console.In);
