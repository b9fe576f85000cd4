using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace Cydanex.Cronus.Dashboard.Pages.Indices
{
}
