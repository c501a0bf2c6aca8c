/*
 * Shows a tree of whole numbers in which each node's children are the node's proper divisors,
 * rooted at 100 by default. The root node sits alone in RecursiveList. When the text box loses
 * focus or the button is clicked, the text is parsed and assigned to the root's Number. That
 * assignment rebuilds the whole tree in place and raises Name and IsChecked change notifications.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace WpfControlLibrary2
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl, INotifyPropertyChanged
    {
        Recursive m_recursive;
        List<Recursive> m_recursiveList;
        object m_theContent;

        public object TheContent
        {
            get { return m_theContent; }
            set { m_theContent = value; }
        }

        public List<Recursive> RecursiveList
        {
            get { return m_recursiveList; }
            set
            {
                m_recursiveList = value;
                OnPropertyChanged("RecursiveList");
            }
        }

        public UserControl1()
        {
            // The list holds the root before InitializeComponent loads the XAML.
            m_recursive = new Recursive(100);
            m_recursiveList = new List<Recursive>();
            m_recursiveList.Add(m_recursive);
            InitializeComponent();
        }

        void OnLoad(object sender, RoutedEventArgs e)
        {
            Phony(m_treeView);
        }
        void Phony(object obj)
        {
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Update();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Update();
        }
        void Update()
        {
            int num;
            // Text that does not parse as an integer is ignored and the root keeps its number.
            // RecursiveList itself never changes here, so no list notification is raised.
            if (int.TryParse(m_textBox.Text, out num))
            {
                m_recursive.Number = num;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string a_name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(a_name));
            }
        }

    }

    public class Recursive : ObservableCollection<Recursive>
    {
        int m_number;
        public string Name
        {
            get { return "Number " + m_number.ToString(); }
        }
        public bool IsChecked
        {
            // True for multiples of three, including zero. The setter discards any value it is
            // given.
            get { return m_number % 3 == 0; }
            set { }
        }
        public int Number
        {
            get { return m_number; }
            set
            {
                m_number = value;
                // Clear and Add raise collection notifications, so any view of this node's
                // children refreshes.
                BuildRecursive();
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsChecked"));
            }
        }
        public Recursive Self
        {
            get { return this; }
        }
        public Recursive(int a_number)
        {
            Number = a_number;
        }
        void BuildRecursive()
        {
            Clear();
            // For 12, i runs from 6 down to 1 and adds nodes 6, 4, 3, 2 and 1, each of which
            // builds its own subtree. Any number below 2 makes the loop empty, so the node has no
            // children.
            for (int i = m_number / 2; i > 0; --i)
            {
                if (m_number % i == 0)
                    Add(new Recursive(i));
            }
        }
    }
}
