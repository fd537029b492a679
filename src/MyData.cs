/*
 * Row data for the sample grid; CompareTo orders entries by name with string.CompareTo, which the
 * Array.Sort in MyAdapter.sortByNames relies on.
 */
using UnityEngine;

public class MyData : UIData,  System.IComparable<MyData> {

    public int id;
    public bool isRobot;
    public string name;

    public MyData(int _id, bool _isRobot, string _name){
        this.id = _id;
        this.isRobot = _isRobot;
        this.name = _name;
    }

	public int CompareTo(MyData other){
		return this.name.CompareTo(other.name);
	}

	public string ToString(){
		return string.Format("id: {0}, isRobot: {1}, name: {2}", this.id, this.isRobot, this.name);
	}

}
