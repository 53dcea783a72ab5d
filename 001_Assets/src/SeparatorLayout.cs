/*
 * Keeps a set number of child elements visible, cloning the first element when more are needed and
 * hiding any extras, so a layout group lays out only the active ones.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SeparatorLayout : MonoBehaviour {

    [SerializeField]
    private List<GameObject> m_elements;

    /// <summary>
    /// E.g. with 2 elements and a request for 4, two clones of element 0 are added under this
    /// transform; growing needs at least one element in the list.
    /// </summary>
    public void setNbElement (int nbElement)
    {
        if (nbElement < 0) nbElement = 0;

        for (int i = 0; i < nbElement; ++i)
        {
            if (i >= m_elements.Count)
            {
                GameObject go = Instantiate(m_elements[0]);
                go.transform.SetParent(transform, false);
                m_elements.Add(go);
            }

            m_elements[i].SetActive(true);
        }

        // Elements past the request are hidden, not destroyed, and reused by later calls.
        for (int i = nbElement; i < m_elements.Count; ++i)
        {
            m_elements[i].SetActive(false);
        }
    }
}
