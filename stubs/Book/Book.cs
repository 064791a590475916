using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Book : UnityEngine.MonoBehaviour
{
	public int currentPage;
	public int TotalPageCount { get; set; }
	public GameObject bigImage;
}

