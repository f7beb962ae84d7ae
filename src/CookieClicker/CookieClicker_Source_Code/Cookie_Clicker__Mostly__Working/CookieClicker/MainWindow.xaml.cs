/*
 * Runs a clicking game: each click adds two cookies, and four one-time purchases (Granny 100,
 * Fabric 500, Company 1000, Bank 2500) trade cookies for passive income. A 0.1-second dispatcher
 * timer polls the shared count and enables each purchase button once it is affordable. Each click
 * handler checks the price and sale flag again before deducting. Only the Granny purchase starts a
 * producing timer, and the other three only raise what that timer adds. All handlers and ticks run
 * on the UI dispatcher, so the shared fields are never touched concurrently.
 */
using System;

namespace WpfTut2
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Shared by every handler; each change except the clamp in CheckForManager is followed by
        /// rewriting cookieText.
        /// </summary>
        int cookieCount = 0;
        /// <summary>
        /// Each flag starts true and is cleared once on purchase, so each building can be bought
        /// only once.
        /// </summary>
        Boolean isGrannyForSale = true;
        Boolean isFabricForSale = true;
        Boolean isCompanyForSale = true;
        Boolean isBankForSale = true;
        public MainWindow()
        {
            InitializeComponent();
            cookieText.Content = "Cookies: " + cookieCount;
            MakeManagerTimerActive();
        }
        public void MakeManagerTimerActive()
        {
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = System.TimeSpan.FromSeconds(0.1f);
            timer.Tick += CheckForManager;
            timer.Start();
        }
        /// <summary>
        /// Only ever enables buttons, never disables them, so a button can stay enabled after the
        /// count drops; the purchase handlers repeat the price check for that reason.
        /// </summary>
        public void CheckForManager(object sender, System.EventArgs args)
        {
            if (cookieCount >= 100 && isGrannyForSale)
            {
                // Enable Granny button
                GrannyButton.IsEnabled = true;
            }

            if (cookieCount >= 500 && isFabricForSale)
            {
                // Enable Fabric button
                FabricCookingButton.IsEnabled = true;
            }

            if (cookieCount >= 1000 && isCompanyForSale)
            {
                // Enable Company button
                CompanyCookingButton.IsEnabled = true;
            }

            if (cookieCount >= 2500 && isBankForSale)
            {
                // Enable Bank button
                BankCookingButton.IsEnabled = true;
            }

            // Negative counts are raised to zero on the next tick, within about 0.1 seconds.
            if (cookieCount < 0)
                cookieCount = 0; // -148 cookie bug
        }
        private void myButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            cookieCount += 2;
            cookieText.Content = "Cookies: " + cookieCount;
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isGrannyForSale && cookieCount >= 100)
            {
                cookieCount -= 100;
                cookieText.Content = "Cookies: " + cookieCount;
                GrannyActiveLabel.Content = "Grandma(Active):";
                isGrannyForSale = false;
                GrannyButton.IsEnabled = false;

                // The only producing timer; buying Granny first is the sole way any building earns
                // cookies.
                var timer = new System.Windows.Threading.DispatcherTimer();
                timer.Interval = System.TimeSpan.FromSeconds(0.75f);
                timer.Tick += GrannyMakeCookies;
                timer.Start();
            }
        }
        /// <summary>
        /// Adds 5 plus a bonus per bought building; with all four bought each tick adds 5+10+20+50
        /// = 85 cookies every 0.75 seconds.
        /// </summary>
        private void GrannyMakeCookies(object sender, System.EventArgs args)
        {
            cookieCount += 5;
            if (!isFabricForSale) cookieCount += 10;
            if (!isCompanyForSale) cookieCount += 20;
            if (!isBankForSale) cookieCount += 50;
            cookieText.Content = "Cookies: " + cookieCount;
        }

        /// <summary>
        /// Starts no timer of its own; its only effect is the extra 10 per Granny tick.
        /// </summary>
        private void FabricButton(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isFabricForSale && cookieCount >= 500)
            {
                cookieCount -= 500;
                cookieText.Content = "Cookies: " + cookieCount;
                FabricActiveLabel.Content = "Fabric(Active)";
                isFabricForSale = false;
                FabricCookingButton.IsEnabled = false;
            }
        }
        private void CompanyCook(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isCompanyForSale && cookieCount >= 1000)
            {
                cookieCount -= 1000;
                cookieText.Content = "Cookies: " + cookieCount;
                CompanyActiveLabel.Content = "Company(Active)";
                isCompanyForSale = false;
                CompanyCookingButton.IsEnabled = false;
            }
        }
        private void BankCook(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isBankForSale && cookieCount >= 2500)
            {
                cookieCount -= 2500;
                cookieText.Content = "Cookies: " + cookieCount;
                BankActiveLabel.Content = "Bank(Active)";
                isBankForSale = false;
                BankCookingButton.IsEnabled = false;
            }
        }
        private void myButton_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            e.Handled = true; // don't let keyboard control button
        }
    }
}
