/*
 * Loads one stored connection, chosen by the Id route parameter, into an editable model. It lets
 * the password field switch between hidden and shown. On Save it writes the model back through the
 * repository and returns to the connections list.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Repository;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.ConnectionEdit
{
    public partial class Edit
    {
        [Parameter] public Guid Id { get; set; }
        [Inject] public IConnectionRepositoryService Repository { get; set; }
        [Inject] public NavigationManager Navigation { get; set; }
        private ConnectionModel NewConnection { get; set; }
        private bool PasswordVisibility { get; set; } = false;
        /// <summary>
        /// Yields "text" while PasswordVisibility is true and "password" otherwise, so
        /// TogglePasswordVisibility alone decides both this and PasswordIcon.
        /// </summary>
        private string PasswordType => PasswordVisibility ? "text" : "password";
        private string PasswordIcon => PasswordVisibility ? "visibility_off" : "visibility";

        protected override async Task OnInitializedAsync()
        {
            var storedConnections = Repository.Get<ConnectionModel>();
            // Find returns null when no stored connection has this Id, which leaves NewConnection
            // null.
            NewConnection = storedConnections.Find(x => x.Id == Id);
            await base.OnInitializedAsync();
        }

        private void Save()
        {

            // The Id is left as it was loaded, unlike the create page, which assigns a fresh Guid
            // before saving.
            Repository.Save(NewConnection);
            Navigation.NavigateTo($"/{Paths.ConnectionPath}");
        }

        private void TogglePasswordVisibility()
        {
            PasswordVisibility = !PasswordVisibility;
        }
    }
}
