// Lets the tests in tests/App.Tests reach the internal FileReport and ProtectedFile.ValidateCodes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("App.Tests")]
