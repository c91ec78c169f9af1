/*
 * Tracks a vehicle's health from collision speed and shows it as a bar scale and a smoke emission
 * rate. Each collision calls OnDemageReceiver with the relative speed. When health reaches zero
 * the vehicle breaks apart: its parts get their own rigidbodies and impulses, the camera shakes,
 * and after one second GameManager.gameover is set. The _death flag and the health check make the
 * break-up happen only once.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    [SerializeField]
    private Transform _healthSprite;
    [SerializeField]
    private float _healthDemageFactor = 0.5f , _maxHealth;

    [SerializeField]
    private GameObject _carBody;
    [SerializeField]
    private GameObject [] _tires;
    [SerializeField]
    private CameraShake _localCameraShake;

    [SerializeField]
    private ParticleSystem _localParticleSystem;
    [SerializeField]
    private GameObject _oilExplosion;
    [SerializeField]
    private float _mobileBodyExplosionForce;
    [SerializeField]
    private GameObject _exaust;
    
    public GameObject a, b, c, d, e, f, g, h, i, j, k, l;

    private Rigidbody _localRigidbody;


    private float _currentHealth;
    private GameObject _audioSource;
    private bool _death = false;

 
    private void Start(){
        _currentHealth = _maxHealth;
		_audioSource = GameObject.Find ("All Audio Sources");
        _localRigidbody = GetComponent<Rigidbody>();
    }

   /// <summary>
   /// Damage is the speed times the factor. For example, a hit at 12 with factor 0.5 takes a
   /// 100-point health to 94, and the bar shows 0.94.
   /// </summary>
   public void OnDemageReceiver(float _collisionMagnitude){
        if (_currentHealth > 0 && !_death)
        {
            float _localDamage = _collisionMagnitude * _healthDemageFactor;
            _currentHealth -= _localDamage;
            if (_currentHealth <= 0)
                playerDeath();
            else
                setHealth(_currentHealth, _maxHealth);
        }
    }

    private void OnCollisionEnter(Collision _collision){
        OnDemageReceiver(_collision.relativeVelocity.magnitude);
    }

    private void playerDeath()
    {
        setHealth(0, _maxHealth);
        explodeMobile();
        _death = true;
        // The gameover flag is raised one second later on scaled time, so the explosion is visible
        // before GameManager opens its loss panel.
        Invoke("gameManagerCall", 1);
    }

    private void gameManagerCall()
    {
        GameManager.gameover = true;
    }


    /// <summary>
    /// Freezes the main rigidbody and gives the body and each tire their own rigidbody and box
    /// collider. The body is pushed along the explosion's up axis and each tire along its own
    /// negative right axis, so the pieces fly apart independently.
    /// </summary>
    private void explodeMobile()
    {
        // Mutes every AudioSource under the object named "All Audio Sources", found in Start.
        muteAllSources();
        a.SetActive(false);
        b.SetActive(false);
        c.SetActive(false);
        d.SetActive(false);
        e.SetActive(false);
        f.SetActive(false);
        g.SetActive(false);
        h.SetActive(false);
        i.SetActive(false);
        j.SetActive(false);
        k.SetActive(false);
        l.SetActive(false);
        _exaust.SetActive(false);
        _localRigidbody.isKinematic = true;
        _localRigidbody.useGravity = false;
        Rigidbody _carBodyRigidbody = _carBody.AddComponent<Rigidbody>();
        _oilExplosion.SetActive(true);
        _carBodyRigidbody.AddForce(_oilExplosion.transform.up * _mobileBodyExplosionForce,ForceMode.Impulse);
        foreach (GameObject _part in _tires)
        {

            Rigidbody _localRigidbodyInstance = _part.AddComponent<Rigidbody>();
            _localRigidbodyInstance.AddForce(-_part.transform.right * _mobileBodyExplosionForce, ForceMode.Impulse);

            // Moves the loose pieces to layer 10, the same layer the body gets below.
            _part.layer = 10;
			_part.AddComponent<BoxCollider>();
        }
        _localCameraShake.shakeCamera();
        _carBody.AddComponent<BoxCollider>();
        _carBody.layer = 10;
    }
    private void muteAllSources() {
        AudioSource[] _localSources = _audioSource.GetComponentsInChildren<AudioSource>();
        foreach (AudioSource _source in _localSources) {
            _source.mute = true;
        }
    }
    /// <summary>
    /// Bar scale is current over max health; the emission rate is passed the missing fraction with
    /// bounds 0 and 20, so smoke rises as health falls.
    /// </summary>
    private void setHealth(float _localCurrentHealth,float _localMaxHealth){
        float _value = _localCurrentHealth / _localMaxHealth;
        float _invertedValue = 1 - _value;
        _localParticleSystem.emissionRate = StandardFunctions.DNormalizeValue(_invertedValue, 0, 20);
        _healthSprite.localScale = new Vector3 (_value, 1, 1);
    }

    private void OnGUI(){
    }
}
