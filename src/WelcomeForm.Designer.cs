namespace DashSett
{
    partial class WelcomeForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelWelcome = new System.Windows.Forms.Label();
            this.buttonNewProject = new System.Windows.Forms.Button();
            this.buttonOpenProject = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWelcome
            // 
            this.labelWelcome.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelWelcome.Location = new System.Drawing.Point(12, 20);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(376, 30);
            this.labelWelcome.Text = "Welcome to ASCADA";
            this.labelWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonNewProject
            // 
            this.buttonNewProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNewProject.Location = new System.Drawing.Point(40, 75);
            this.buttonNewProject.Name = "buttonNewProject";
            this.buttonNewProject.Size = new System.Drawing.Size(150, 40);
            this.buttonNewProject.Text = "New project";
            this.buttonNewProject.Click += new System.EventHandler(this.buttonNewProject_Click);
            // 
            // buttonOpenProject
            // 
            this.buttonOpenProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOpenProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOpenProject.Location = new System.Drawing.Point(210, 75);
            this.buttonOpenProject.Name = "buttonOpenProject";
            this.buttonOpenProject.Size = new System.Drawing.Size(150, 40);
            this.buttonOpenProject.Text = "Open project";
            this.buttonOpenProject.Click += new System.EventHandler(this.buttonOpenProject_Click);
            // 
            // WelcomeForm
            // 
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.buttonOpenProject);
            this.Controls.Add(this.buttonNewProject);
            this.Controls.Add(this.labelWelcome);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WelcomeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASCADA";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.Button buttonNewProject;
        private System.Windows.Forms.Button buttonOpenProject;
    }
}
