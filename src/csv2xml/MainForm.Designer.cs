namespace csv2xml
{
  partial class MainForm
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.csvFilePath = new System.Windows.Forms.TextBox();
        this.selectCsvFileBtn = new System.Windows.Forms.Button();
        this.csv2xmlBtn = new System.Windows.Forms.Button();
        this.SalesTermsFileRadioButton = new System.Windows.Forms.RadioButton();
        this.CatalogFileRadioButton = new System.Windows.Forms.RadioButton();
        this.SuspendLayout();
        // 
        // csvFilePath
        // 
        this.csvFilePath.Location = new System.Drawing.Point(12, 12);
        this.csvFilePath.Name = "csvFilePath";
        this.csvFilePath.Size = new System.Drawing.Size(247, 20);
        this.csvFilePath.TabIndex = 0;
        // 
        // selectCsvFileBtn
        // 
        this.selectCsvFileBtn.Location = new System.Drawing.Point(265, 10);
        this.selectCsvFileBtn.Name = "selectCsvFileBtn";
        this.selectCsvFileBtn.Size = new System.Drawing.Size(83, 23);
        this.selectCsvFileBtn.TabIndex = 2;
        this.selectCsvFileBtn.Text = "Открыть csv";
        this.selectCsvFileBtn.UseVisualStyleBackColor = true;
        this.selectCsvFileBtn.Click += new System.EventHandler(this.SelectCsvFileBtn_Click);
        // 
        // csv2xmlBtn
        // 
        this.csv2xmlBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.csv2xmlBtn.ForeColor = System.Drawing.SystemColors.InfoText;
        this.csv2xmlBtn.Location = new System.Drawing.Point(12, 65);
        this.csv2xmlBtn.Name = "csv2xmlBtn";
        this.csv2xmlBtn.Size = new System.Drawing.Size(336, 23);
        this.csv2xmlBtn.TabIndex = 4;
        this.csv2xmlBtn.Text = "Создать xml";
        this.csv2xmlBtn.UseVisualStyleBackColor = true;
        this.csv2xmlBtn.Click += new System.EventHandler(this.Csv2xmlBtn_Click);
        // 
        // SalesTermsFileRadioButton
        // 
        this.SalesTermsFileRadioButton.AutoSize = true;
        this.SalesTermsFileRadioButton.Checked = true;
        this.SalesTermsFileRadioButton.Location = new System.Drawing.Point(13, 39);
        this.SalesTermsFileRadioButton.Name = "SalesTermsFileRadioButton";
        this.SalesTermsFileRadioButton.Size = new System.Drawing.Size(123, 17);
        this.SalesTermsFileRadioButton.TabIndex = 6;
        this.SalesTermsFileRadioButton.TabStop = true;
        this.SalesTermsFileRadioButton.Text = "Цены и количество";
        this.SalesTermsFileRadioButton.UseVisualStyleBackColor = true;
        // 
        // CatalogFileRadioButton
        // 
        this.CatalogFileRadioButton.AutoSize = true;
        this.CatalogFileRadioButton.Location = new System.Drawing.Point(142, 38);
        this.CatalogFileRadioButton.Name = "CatalogFileRadioButton";
        this.CatalogFileRadioButton.Size = new System.Drawing.Size(110, 17);
        this.CatalogFileRadioButton.TabIndex = 7;
        this.CatalogFileRadioButton.Text = "Каталог товаров";
        this.CatalogFileRadioButton.UseVisualStyleBackColor = true;
        // 
        // MainForm
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(362, 95);
        this.Controls.Add(this.CatalogFileRadioButton);
        this.Controls.Add(this.SalesTermsFileRadioButton);
        this.Controls.Add(this.csv2xmlBtn);
        this.Controls.Add(this.selectCsvFileBtn);
        this.Controls.Add(this.csvFilePath);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        this.Opacity = 0.9D;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "csv2xml";
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.TextBox csvFilePath;
    private System.Windows.Forms.Button selectCsvFileBtn;
    private System.Windows.Forms.Button csv2xmlBtn;
    private System.Windows.Forms.RadioButton SalesTermsFileRadioButton;
    private System.Windows.Forms.RadioButton CatalogFileRadioButton;
  }
}
