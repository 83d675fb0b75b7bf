/*
 * Turns a key press made on some other control into typing in a given search TextBox. It first
 * moves focus to the box and then adds the character for that key, so the user can start typing a
 * search without clicking the box. Each call stands alone: it reads only the KeyEventArgs and the
 * TextBox's current text, and any error is silently ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of search boxes.
    /// </summary>
    class Search
    {
        //Allows user to search table
        public  void MultiFocus(KeyEventArgs e,TextBox txtSearch)
        {
            // The empty catch silences every failure. For example, Back on an empty box calls
            // Remove(-1), which throws, so the text stays empty while the box has already taken
            // focus.
            try
            {
                // Skips navigation and function keys, then types the key into the search text box
                if (e.KeyCode != Keys.Up &&
                    e.KeyCode != Keys.Down &&
                    e.KeyCode != Keys.Tab &&
                    e.KeyCode != Keys.Alt &&
                    e.KeyCode != Keys.ControlKey &&
                    e.KeyCode != Keys.Escape &&
                    e.KeyCode != Keys.Snapshot &&
                    e.KeyCode != Keys.Scroll &&
                    e.KeyCode != Keys.Pause &&
                    e.KeyCode != Keys.F1 &&
                    e.KeyCode != Keys.F10 &&
                    e.KeyCode != Keys.F11 &&
                    e.KeyCode != Keys.F12 &&
                    e.KeyCode != Keys.F13 &&
                    e.KeyCode != Keys.F14 &&
                    e.KeyCode != Keys.F15 &&
                    e.KeyCode != Keys.F16 &&
                    e.KeyCode != Keys.F17 &&
                    e.KeyCode != Keys.F18 &&
                    e.KeyCode != Keys.F19 &&
                    e.KeyCode != Keys.F2 &&
                    e.KeyCode != Keys.F3 &&
                    e.KeyCode != Keys.F4 &&
                    e.KeyCode != Keys.F5 &&
                    e.KeyCode != Keys.F6 &&
                    e.KeyCode != Keys.F7 &&
                    e.KeyCode != Keys.F8 &&
                    e.KeyCode != Keys.F9 &&
                    e.KeyCode != Keys.Return &&
                    e.KeyCode != Keys.Delete &&
                    e.KeyCode != Keys.Home &&
                    e.KeyCode != Keys.Insert &&
                    e.KeyCode != Keys.End &&
                    e.KeyCode != Keys.Next &&
                    e.KeyCode != Keys.Prior &&
                    e.KeyCode != Keys.Apps &&
                    e.KeyCode != Keys.LWin &&
                    e.KeyCode != Keys.Menu &&
                    !(e.Control && e.KeyCode == Keys.D) &&
                    !(e.Control && e.KeyCode == Keys.S))
                {
                    // Focus moves before the switch, so keys that add nothing, such as Shift,
                    // Left, Right, NumLock or Caps Lock, still move the caret into the search box.
                    // Ctrl+D and Ctrl+S are kept out by the condition above and leave focus where
                    // it was, but other Ctrl combinations pass through, so Ctrl+A adds "a".
                    txtSearch.Focus();
                    switch (e.KeyCode)
                    {
                        case Keys.Back:
                            // Back removes only the last character, wherever the caret is, and the
                            // result is written back to Text.
                            txtSearch.Text = txtSearch.Text.Remove(txtSearch.TextLength - 1);
                            break;
                        case Keys.ShiftKey:
                            // Shift alone adds nothing and only places the caret. TextLength + 1
                            // is past the end, which TextBox treats as the end of the text.
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D0:
                        case Keys.NumPad0:
                            // Top-row and keypad digits give the same character. Without these
                            // cases the default branch would add the key name, such as "d0" or
                            // "numpad0", instead of the digit.
                            txtSearch.Text = txtSearch.Text + "0";
                            // Setting SelectionStart after changing Text keeps the caret after the
                            // new character, so the next key press appends at the end.
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D1:
                        case Keys.NumPad1:
                            // Shift is ignored for digits, so Shift+1 still adds "1" rather than a
                            // symbol.
                            txtSearch.Text = txtSearch.Text + "1";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D2:
                        case Keys.NumPad2:
                            txtSearch.Text = txtSearch.Text + "2";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D3:
                        case Keys.NumPad3:
                            txtSearch.Text = txtSearch.Text + "3";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D4:
                        case Keys.NumPad4:
                            txtSearch.Text = txtSearch.Text + "4";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D5:
                        case Keys.NumPad5:
                            txtSearch.Text = txtSearch.Text + "5";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D6:
                        case Keys.NumPad6:
                            txtSearch.Text = txtSearch.Text + "6";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D7:
                        case Keys.NumPad7:
                            txtSearch.Text = txtSearch.Text + "7";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D8:
                        case Keys.NumPad8:
                            txtSearch.Text = txtSearch.Text + "8";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.D9:
                        case Keys.NumPad9:
                            txtSearch.Text = txtSearch.Text + "9";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Decimal:
                            // The keypad decimal key adds the same "." as OemPeriod below.
                            txtSearch.Text = txtSearch.Text + ".";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Divide:
                            // The keypad operator keys, divide, plus, minus and multiply, each add
                            // their own symbol rather than falling through to the key name in the
                            // default branch.
                            txtSearch.Text = txtSearch.Text + "/";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Add:
                            txtSearch.Text = txtSearch.Text + "+";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Subtract:
                            txtSearch.Text = txtSearch.Text + "-";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Multiply:
                            txtSearch.Text = txtSearch.Text + "*";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Clear:
                            // Clear adds an empty string, so the text is unchanged and only the
                            // caret moves to the end.
                            txtSearch.Text = txtSearch.Text + "";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Space:
                            // Without this case Space would reach the default branch and add the
                            // word "space".
                            txtSearch.Text = txtSearch.Text + " ";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Oemtilde:
                            // Punctuation keys add one fixed character whether or not Shift is
                            // held. For example OemQuotes always gives "'" and OemOpenBrackets
                            // always gives "[".
                            txtSearch.Text = txtSearch.Text + "~";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemSemicolon:
                            txtSearch.Text = txtSearch.Text + ";";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemPipe:
                            txtSearch.Text = txtSearch.Text + "|";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemPeriod:
                            txtSearch.Text = txtSearch.Text + ".";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemOpenBrackets:
                            txtSearch.Text = txtSearch.Text + "[";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemCloseBrackets:
                            txtSearch.Text = txtSearch.Text + "]";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemQuotes:
                            txtSearch.Text = txtSearch.Text + "'";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Oemcomma:
                            txtSearch.Text = txtSearch.Text + ",";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.OemMinus:
                            // OemMinus and Oemplus add the same "-" and "+" as the keypad Subtract
                            // and Add keys.
                            txtSearch.Text = txtSearch.Text + "-";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        case Keys.Oemplus:
                            txtSearch.Text = txtSearch.Text + "+";
                            txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            break;
                        default:
                            // NumLock, Caps Lock, Left and Right are filtered here, so they reach
                            // the box only as a focus change and add no text.
                            if (e.KeyCode != Keys.NumLock
                                && e.KeyCode != Keys.Capital && e.KeyCode != Keys.Left
                                && e.KeyCode != Keys.Right
                                && !(e.Control && e.KeyCode == Keys.D)
                                && !(e.Control && e.KeyCode == Keys.S))
                            {
                                // Any other key is appended as its key name, upper case with Shift
                                // and lower case without, so Shift+A gives "A"; a key with no
                                // single-letter name adds its whole name.
                                txtSearch.Text = txtSearch.Text + (e.Shift ? e.KeyCode.ToString() : e.KeyCode.ToString().ToLower());
                                // The caret goes to the end after appending, as in every other
                                // case.
                                txtSearch.SelectionStart = txtSearch.TextLength + 1;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            { }
        }
    }
}
