// Namespaces the project's files use without importing them (current files with no using lines
// rely on these together with the SDK's implicit usings).
global using AutoMapper;
global using Microsoft.AspNetCore.Mvc;
