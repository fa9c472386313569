using System;
using UnityEngine;

Console.WriteLine("== Main menu");
GameObject mainmenu = new GameObject("Mainmenu");
mainmenu.AddComponent<Dailogesbutton>();
GameObject menu = new GameObject("Menu");
menu.AddComponent<check>();
menu.SendMessage("Start");
mainmenu.SendMessage("OnMouseDown");
mainmenu.SendMessage("OnMouseDown");
