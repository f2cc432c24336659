/*
 * Edits one client's names and group at a time. The constructor fills the group list, with a blank
 * entry keyed 0 first. LoadClient fills the fields and sets the browse buttons from where the id
 * sits in clientIds_. Save, Previous and Next all use client_, so they need a LoadClient that
 * succeeded. Save copies the fields back and saves through DBSaveMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DBMapper;
using KDC.DomainModel.Common;

namespace UI {
    /// <summary>
    /// A client's names and group; Previous and Next browse the clients added with AddClient.
    /// </summary>
    public partial class ClientForm : Form {
        private List<uint> clientIds_ = new List<uint>();
        private Client client_ = null;

        public ClientForm() {
            InitializeComponent();
            // Key 0 is what a client gets whose GroupId matches no group, and what Save writes
            // when it is chosen.
            cobGroup.Items.Add(new KeyItem(0, ""));
            foreach (var g in Group.Items) cobGroup.Items.Add(new KeyItem(g.Id, g.Name));
        }

        public void AddClient(uint id) {
            clientIds_.Add(id);
        }

        /// <summary>
        /// False when there is no such client.
        /// </summary>
        public bool LoadClient(uint id) {
            Client c = Client.GetClient((int)id, false);
            if (c == null) return false;
            client_ = c;
            txtLastName.Text = c.LastName;
            txtFirstName.Text = c.FirstName;
            cobGroup.SelectedItem = cobGroup.Items.Cast<KeyItem>().FirstOrDefault(k => k.Id == c.GroupId) ?? cobGroup.Items[0];
            // An id that was never added gives -1 and disables both buttons. With three ids, the
            // middle one enables both, and the last one disables Next.
            int i = clientIds_.IndexOf(id);
            btnPrevious.Enabled = i > 0;
            btnNext.Enabled = i >= 0 && i < clientIds_.Count - 1;
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e) {
            client_.LastName = txtLastName.Text;
            client_.FirstName = txtFirstName.Text;
            client_.GroupId = (uint)(cobGroup.SelectedItem as KeyItem).Id;
            client_.DBSaveMessage(DBUtils.OpenConnection);
        }

        private void btnPrevious_Click(object sender, EventArgs e) {
            // IndexOf finds the first match, so an id added twice browses from its first place. If
            // LoadClient returns false, the form stays on the current client.
            LoadClient(clientIds_[clientIds_.IndexOf(client_.Id) - 1]);
        }

        private void btnNext_Click(object sender, EventArgs e) {
            LoadClient(clientIds_[clientIds_.IndexOf(client_.Id) + 1]);
        }
    }
}
