/*
 * Builds a blank connection model for a create form and gives it a fresh Guid only when the user
 * saves. It then stores the model through the repository and navigates back to the connections
 * list, with the same password show/hide toggle as the edit page.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Repository;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.ConnectionNew
{
    public partial class New
    {
        [Inject] public IConnectionRepositoryService Repository { get; set; }
        [Inject] public NavigationManager Navigation { get; set; }
        private ConnectionModel NewConnection { get; set; }
        private bool PasswordVisibility { get; set; } = false;
        private string PasswordType => PasswordVisibility ? "text" : "password";
        private string PasswordIcon => PasswordVisibility ? "visibility_off" : "visibility";

        protected override async Task OnInitializedAsync()
        {
            // A new instance is made on each page initialization, so every visit starts from a
            // fresh model.
            NewConnection = new ConnectionModel();
            await base.OnInitializedAsync();
        }

        private void Save()
        {
            // The Id is assigned here rather than at creation, so each Save call stamps a new Guid
            // onto the model just before it is stored.
            NewConnection.Id = Guid.NewGuid();
            Repository.Save(NewConnection);
            Navigation.NavigateTo($"/{Paths.ConnectionPath}");
        }
        private void TogglePasswordVisibility()
        {
            PasswordVisibility = !PasswordVisibility;
        }
    }
}
