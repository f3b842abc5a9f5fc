using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Client.Tests")]
[assembly: InternalsVisibleTo("ClientSources.Tests")]
[assembly: InternalsVisibleTo("ClientConnect.Tests")]
