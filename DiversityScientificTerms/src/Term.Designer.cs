using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DiversityScientificTerms
{
    public class Term : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;
        private ImageList imageListLanguage;

        public Term()
        {
            InitializeComponent();
        }

        public Term(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public enum Language { NULL, English, German, Frensh, Spanish, Italien, Latin };

        private static ImageList _ImageListLanguage;
        public static ImageList ImageListLanguage
        {
            get
            {
                if (_ImageListLanguage == null)
                {
                    _ImageListLanguage = new Term().imageListLanguage;
                }
                return _ImageListLanguage;
            }
        }

        public static Int32 LanguageImageIndex(String LanguageCode)
        {
            Int32 Index = (Int32)Language.NULL;
            switch (LanguageCode.ToLower())
            {
                case "en":
                    Index = (Int32)Language.English;
                    break;
                case "de":
                    Index = (Int32)Language.German;
                    break;
                case "fr":
                    Index = (Int32)Language.Frensh;
                    break;
                case "es":
                    Index = (Int32)Language.Spanish;
                    break;
                case "it":
                    Index = (Int32)Language.Italien;
                    break;
                case "la":
                    Index = (Int32)Language.Latin;
                    break;
            }
            return Index;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Term));
            this.imageListLanguage = new System.Windows.Forms.ImageList(this.components);
            // 
            // imageListLanguage
            // 
            this.imageListLanguage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLanguage.ImageStream")));
            this.imageListLanguage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLanguage.Images.SetKeyName(0, "NULL.ico");
            this.imageListLanguage.Images.SetKeyName(1, "English.ico");
            this.imageListLanguage.Images.SetKeyName(2, "Deutsch.ico");
            this.imageListLanguage.Images.SetKeyName(3, "France.ico");
            this.imageListLanguage.Images.SetKeyName(4, "Espana.ico");
            this.imageListLanguage.Images.SetKeyName(5, "Italia.ico");
            this.imageListLanguage.Images.SetKeyName(6, "Latein.ico");
        }
    }
}
